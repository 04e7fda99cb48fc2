internal partial class Module1
{
    internal static unsafe void DetachOriginalEntityValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
