partial class RuledLoftedManagerHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe RuledLoftedManagerHandle(ISurfaceRuledLoftedManager* value)
    {
        pPtr = (global::NativeInterop.NativeSpanZephyr*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanZephyr));
        *(ISurfaceRuledLoftedManager**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void OnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetRuledLoftedManagerHandle(global::NativeInterop.NativeSpanZephyr* cell)
    {
        ClearSlot(cell);
    }
}
