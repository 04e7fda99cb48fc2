partial class NormalTangencyValuesObserver
{
    /// <summary>
    /// Allocates the handle's block with no observer in it; Dispose frees it.
    /// </summary>
    public unsafe NormalTangencyValuesObserver()
    {
        pPtr = (NativeInterop.NativeRecord076*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(NativeInterop.NativeRecord076));
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNormalTangencyValuesObserver(global::NativeInterop.NativeRecord076* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
