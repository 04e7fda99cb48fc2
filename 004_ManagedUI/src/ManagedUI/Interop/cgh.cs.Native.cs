internal partial class Module1
{
    internal static unsafe void ResetRecord(global::NativeInterop.NativeRecord083* cell)
    {
        ResetObserverCell(cell);
    }
}
