partial class NativeModelHandle15
{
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
