internal partial class Module1
{
    internal static unsafe void DeregisterObserverProxy(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
