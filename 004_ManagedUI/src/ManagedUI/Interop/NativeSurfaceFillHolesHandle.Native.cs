partial class NativeSurfaceFillHolesHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void bvew()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void bvev()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

partial class NativeObserverHandle10
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bvey()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bvex()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class NativeGeometryObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bvfk()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bvfj()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class NativeEditableHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void bvfq()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void bvfp()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void bixl(global::NativeInterop.NativeCellXenon* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void biwx(global::NativeInterop.NativeBlock0323* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void biwz(global::NativeInterop.NativeBlock0313* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void bixe(global::NativeInterop.NativeRecord063* cell)
    {
        ResetObserverCell(cell);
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
        private void bvfn()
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
        private void bvfb()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
