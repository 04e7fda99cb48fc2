internal partial class Module1
{
    internal static unsafe void RemoveObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
