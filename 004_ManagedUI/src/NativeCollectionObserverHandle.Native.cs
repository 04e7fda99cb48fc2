internal partial class Module1
{
    internal static unsafe void axna(global::NativeInterop.NativeRecord027* cell)
    {
        ResetObserverCell(cell);
    }
}
