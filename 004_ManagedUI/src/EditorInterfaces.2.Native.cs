partial class NativeGeometryTypeHandle2
{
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

partial class NativeGeometryTypeObserver
{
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

partial class NativeValueListHandle
{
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
    internal static unsafe void ResetNativeGeometryTypeHandle2(global::NativeInterop.NativeSpanHarbor* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeGeometryTypeObserver(global::NativeInterop.NativeBlock0422* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeValueListHandle(global::NativeInterop.NativeRecord070* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
