partial class WrappingHandle
{
    /// <summary>
    /// Releases the wrapped object the block owns, then frees the block.
    /// </summary>
    private unsafe void ReleasePointer()
    {
        // Releases through the same call the finalizer path uses; pPtr is nulled afterwards so
        // this handle keeps no pointer to the freed block.
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetWrapping(global::NativeInterop.Blob16J* cell)
    {
        ResetOwnedCell(cell);
    }
}

internal partial class Module1
{
    /// <summary>
    /// The result of ConstructOwnedCell is cast back to Blob16J*, the type of the memory passed in.
    /// </summary>
    internal static unsafe global::NativeInterop.Blob16J* ConstructWrapping(global::NativeInterop.Blob16J* memory, global::NativeInterop.NativeWrapping* wrapping)
    {
        return (global::NativeInterop.Blob16J*)ConstructOwnedCell(memory, wrapping);
    }
}
