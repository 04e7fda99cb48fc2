internal partial class Module1
{
    internal static unsafe void DetachHorizontalValueObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
