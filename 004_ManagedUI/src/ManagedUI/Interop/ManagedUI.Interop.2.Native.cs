internal partial class Module1
{
    internal static unsafe void appt(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
