internal partial class Module1
{
    internal static unsafe void aqia(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
