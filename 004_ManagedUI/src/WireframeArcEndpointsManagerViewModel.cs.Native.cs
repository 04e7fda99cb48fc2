internal partial class Module1
{
    internal static unsafe void ResetToken(global::NativeInterop.NativeTokenLumen* cell)
    {
        ClearCell(cell);
    }
}
