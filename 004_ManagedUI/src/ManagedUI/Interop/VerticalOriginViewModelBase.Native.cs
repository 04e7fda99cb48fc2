internal partial class Module1
{
    internal static unsafe void DetachVerticalValueObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
