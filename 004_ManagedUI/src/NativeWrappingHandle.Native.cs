internal partial class Module1
{
    internal static unsafe void axmy(global::NativeInterop.Blob16L* cell)
    {
        ResetOwnedCell(cell);
    }
}

internal partial class Module1
{
    internal static unsafe global::NativeInterop.Blob16L* axvi(global::NativeInterop.Blob16L* memory, global::NativeInterop.NativeBlock* t)
    {
        return (global::NativeInterop.Blob16L*)ConstructOwnedCell(memory, t);
    }
}
