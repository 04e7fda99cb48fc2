internal partial class Module1
{
    internal static unsafe void DetachSelectionTypeValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
