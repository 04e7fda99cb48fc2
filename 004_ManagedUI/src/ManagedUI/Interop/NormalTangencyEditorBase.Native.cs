internal partial class Module1
{
    internal static unsafe void axjz(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
