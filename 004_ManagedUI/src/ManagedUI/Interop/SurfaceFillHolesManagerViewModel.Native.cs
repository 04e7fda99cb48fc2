internal partial class Module1
{
    internal static unsafe void biwh(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
