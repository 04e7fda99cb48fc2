partial class NativeResetHandle2
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeResetHandle2(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock084*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DestroyNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeHandle(global::NativeInterop.NativeBlock084* cell)
    {
        ClearSlot(cell);
    }
}
