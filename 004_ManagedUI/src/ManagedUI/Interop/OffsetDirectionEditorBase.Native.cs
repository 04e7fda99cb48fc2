internal partial class Module1
{
    internal static unsafe void DestroyCollectionObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }
}
