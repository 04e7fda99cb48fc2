internal partial class Module1
{
    internal static unsafe void ResetOffsetManagerPointer(global::NativeInterop.NativeSpanOnyx* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetOffsetObserverPointer(global::NativeInterop.NativeBlock0493* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void ResetGeometryPointer(global::NativeInterop.NativeSpanNimbus* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetGeometryObserverPointer(global::NativeInterop.NativeBlock0483* cell)
    {
        ResetObserverCell(cell);
    }
}
