internal partial class Module1
{
    internal static unsafe void bkkv(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
