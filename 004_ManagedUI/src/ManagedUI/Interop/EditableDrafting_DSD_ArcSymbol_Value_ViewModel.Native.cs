internal partial class Module1
{
    internal static unsafe void RemovePropertyObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
