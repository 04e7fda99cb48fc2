partial class SurfaceTrimToPlaneHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ModelObserverHandle7
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserverHandle7(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock0672*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0672));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class DirectionMethodHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class DirectionMethodObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceTrimToPlaneManager(global::NativeInterop.NativeTokenGarnet* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserver(global::NativeInterop.NativeBlock0672* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetDirectionMethod(global::NativeInterop.NativeTokenFjord* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetDirectionMethodObserver(global::NativeInterop.NativeBlock0663* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class EditableViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
