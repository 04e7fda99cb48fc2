internal partial class Module1
{
    internal static unsafe void berr(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
