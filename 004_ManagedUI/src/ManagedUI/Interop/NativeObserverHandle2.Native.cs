internal partial class Module1
{
    internal static unsafe void axmu(global::NativeInterop.NativeBlock012* cell)
    {
        ResetObserverCell(cell);
    }
}
