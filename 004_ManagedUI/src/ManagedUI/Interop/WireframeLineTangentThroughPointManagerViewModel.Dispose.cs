internal partial class Module1
{
    internal static unsafe void ResetWireframeLineTangentHandle(global::NativeInterop.NativeRecordCedar* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetModelObserverHandle13(global::NativeInterop.NativeBlock1154* cell)
    {
        ResetObserverCell(cell);
    }
}
