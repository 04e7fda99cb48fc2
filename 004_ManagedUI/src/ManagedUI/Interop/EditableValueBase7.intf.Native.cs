internal partial class Module1
{
    internal static unsafe void bkko(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
