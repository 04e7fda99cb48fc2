internal partial class Module1
{
    internal static unsafe void ResetWireframePointPositionHandle(global::NativeInterop.NativeRecord001* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetPointPositionObserverHandle(global::NativeInterop.NativeBlock1173* cell)
    {
        ResetObserverCell(cell);
    }
}
