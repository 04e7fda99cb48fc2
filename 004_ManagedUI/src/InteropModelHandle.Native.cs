partial class InteropModelHandle
{
    /// <summary>
    /// Allocates the handle's block with no observer in it; Dispose frees it.
    /// </summary>
    public unsafe InteropModelHandle()
    {
        pPtr = (NativeInterop.NativeRecord057*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(NativeInterop.NativeRecord057));
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedState()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNativeState()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetInteropModel(global::NativeInterop.NativeRecord057* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
