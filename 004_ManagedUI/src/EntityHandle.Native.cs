partial class EntityHandle
{
    /// <summary>
    /// Allocates the handle's block with no observer in it; Dispose frees it.
    /// </summary>
    public unsafe EntityHandle()
    {
        pPtr = (NativeInterop.NativeRecord061*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(NativeInterop.NativeRecord061));
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void OnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetEntityPointer(global::NativeInterop.NativeRecord061* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
