internal partial class Module1
{
    internal static unsafe void DetachValueListObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
