internal partial class Module1
{
    internal static unsafe void DetachTangentCollectionObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
