internal partial class Module1
{
    internal static unsafe void DetachValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
