internal partial class Module1
{
    internal static unsafe void apxb(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
