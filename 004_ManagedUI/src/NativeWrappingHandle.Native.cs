internal partial class Module1
{
    internal static unsafe void axmy(global::NativeInterop.Blob16L* cell)
    {
        ResetOwnedCell(cell);
    }
}
