partial class NativeModelHandle4
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeObserverHandle4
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

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class OriginalSurfaceMethodHandle2
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ValuesObserverHandle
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

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class ValueObserverHandle2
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

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class TrimSurfacesHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ModelObserverHandle4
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

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void Reset(global::NativeInterop.NativeSpanGarnet* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeBlock041* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeSpanEmber* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeBlock039* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeRecord068* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeSpanFjord* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void Reset(global::NativeInterop.NativeBlock040* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
