internal partial class Module1
{
    internal static unsafe void ResetOffsetManagerPointer(global::NativeInterop.NativeSpanOnyx* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetOffsetObserverPointer(global::NativeInterop.NativeBlock0493* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetGeometryPointer(global::NativeInterop.NativeSpanNimbus* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetGeometryObserverPointer(global::NativeInterop.NativeBlock0483* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

partial class SurfaceOffsetHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class SurfaceOffsetObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

namespace ManagedUI.Interop
{
    partial class SurfaceOffsetViewModel
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyModel()
        {
            m_PropertyDestroyer?.Invoke();
        }
    }
}

partial class EditableGeometryHandle4
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableGeometryObserver2
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}
