internal partial class Module1
{
    internal static unsafe void asde(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
