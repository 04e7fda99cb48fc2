internal partial class Module1
{
    internal static unsafe void ResetObserverPointer(global::NativeInterop.NativeRecord072* cell)
    {
        ResetObserverCell(cell);
    }
}
