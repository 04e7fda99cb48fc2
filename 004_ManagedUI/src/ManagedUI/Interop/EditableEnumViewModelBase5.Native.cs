internal partial class Module1
{
    internal static unsafe void ReleaseObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }
}
