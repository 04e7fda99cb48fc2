partial class FillHolesEditableGeometryHandle
{
    /// <summary>
    /// Holds the host's geometry type value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe FillHolesEditableGeometryHandle(ISurfaceFillHolesManager.IEditableGeometryType* value)
    {
        pPtr = (global::NativeInterop.NativeCellWillow*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeCellWillow));
        *(ISurfaceFillHolesManager.IEditableGeometryType**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host value it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeSurfaceFillHolesHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeSurfaceFillHolesHandle(ISurfaceFillHolesManager* value)
    {
        pPtr = (global::NativeInterop.NativeCellXenon*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeCellXenon));
        *(ISurfaceFillHolesManager**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeObserverHandle10
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeObserverHandle10(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock0323*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0323));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeGeometryObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeGeometryObserverHandle(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock0313*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0313));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeEditableHandle
{
    /// <summary>
    /// Owns the given observer of a value collection (none where the host keeps no such
    /// collection): a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeEditableHandle(global::ManagedUI.Interop.NativeBlockSmall39* observer)
    {
        pPtr = (global::NativeInterop.NativeRecord063*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeRecord063));
        *(global::ManagedUI.Interop.NativeBlockSmall39**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetFillHolesEditableGeometryHandle(global::NativeInterop.NativeCellWillow* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeSurfaceFillHolesHandle(global::NativeInterop.NativeCellXenon* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeObserverHandle10(global::NativeInterop.NativeBlock0323* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeGeometryObserverHandle(global::NativeInterop.NativeBlock0313* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeEditableHandle(global::NativeInterop.NativeRecord063* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class EditableGeometryViewModelBase2
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel9
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
