internal partial class Module1
{
    internal static unsafe void axnd(global::NativeInterop.NativeCellCedar* cell)
    {
        ClearCell(cell);
    }
}
