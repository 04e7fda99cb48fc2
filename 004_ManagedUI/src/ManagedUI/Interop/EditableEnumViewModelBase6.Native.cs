internal partial class Module1
{
    internal static unsafe void bkdo(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
