public sealed partial class ValueObserverHandle : System.IDisposable
{
    private unsafe global::NativeInterop.NativeRecord055* pPtr;

    public unsafe global::ManagedUI.Interop.NativeBlockSmall31* op_MemberSelection()
    {
        // Returns the observer pointer stored in the first slot of the native cell.
        // EditableValueViewModel calls unhook through this pointer before calling reset.
        global::ManagedUI.Interop.NativeBlockSmall31* pointer = *(global::ManagedUI.Interop.NativeBlockSmall31**)pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        // EditableValueViewModel calls this right after unhook during disposal.
        pPtr->reset();
        System.GC.KeepAlive(this);
    }

    ~ValueObserverHandle()
    {
        Dispose(false);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        // SuppressFinalize stops a second release from the finalizer after ReleaseOnDispose.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
