internal partial class Module1
{
    internal static unsafe void ResetNativeWrappingHandle(global::NativeInterop.Blob16L* cell)
    {
        ResetOwnedCell(cell);
    }
}

internal partial class Module1
{
    internal static unsafe global::NativeInterop.Blob16L* ConstructNativeWrapping(global::NativeInterop.Blob16L* memory, global::NativeInterop.NativeBlock* t)
    {
        return (global::NativeInterop.Blob16L*)ConstructOwnedCell(memory, t);
    }
}

partial class NativeWrappingHandle
{
    /// <summary>
    /// Releases the wrapped object the block owns, then frees the block.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Releases the wrapped object the block owns, then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }
}
