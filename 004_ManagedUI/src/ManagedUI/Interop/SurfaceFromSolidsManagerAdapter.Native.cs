partial class NativeModelHandle15
{
    /// <summary>
    /// Holds the host's geometry type value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeModelHandle15(ISurfaceNetManager.IEditableGeometryType* value)
    {
        pPtr = (global::NativeInterop.NativeSpanLumen*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanLumen));
        *(ISurfaceNetManager.IEditableGeometryType**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ModelObserver3
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserver3(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock0463*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0463));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

namespace ManagedUI.Interop
{
    partial class SurfaceNetManagerHandle
    {
        /// <summary>
        /// Holds the host's manager: a new block whose first field is its pointer.
        /// </summary>
        public unsafe SurfaceNetManagerHandle(global::ISurfaceNetManager* value)
        {
            pPtr = (global::NativeInterop.NativeSpanMaple*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanMaple));
            *(global::ISurfaceNetManager**)pPtr = value;
        }

        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void DestroyHandle()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }

        private unsafe void FinalizeHandle()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class ValuesObserverHandle
    {
        /// <summary>
        /// Owns the given observer: a new block whose first field is the observer pointer.
        /// </summary>
        public unsafe ValuesObserverHandle(NativeLayouts.ManagedObserver* observer)
        {
            pPtr = (global::NativeInterop.NativeBlock0473*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0473));
            *(NativeLayouts.ManagedObserver**)pPtr = observer;
        }

        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void DestroyHandle()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }

        private unsafe void FinalizeHandle()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

internal partial class Module1
{
    internal static unsafe void EditableGeometryTypeVMReset(global::NativeInterop.NativeSpanLumen* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void StringConstPtrReset(global::NativeInterop.NativeBlock0463* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void SurfaceNetManagerReset(global::NativeInterop.NativeSpanMaple* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void SurfaceNetManager_ConstIteratorReset(global::NativeInterop.NativeBlock0473* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
