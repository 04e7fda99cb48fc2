internal partial class Module1
{
    internal static unsafe void bhcc(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
