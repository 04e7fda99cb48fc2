internal partial class Module1
{
    internal static unsafe void asdl(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
