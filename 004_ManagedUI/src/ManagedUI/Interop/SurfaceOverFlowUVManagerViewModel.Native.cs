internal partial class Module1
{
    internal static unsafe void axam(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
