public sealed partial class NativeObserverHandle2 : System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock0142* pPtr;

    public unsafe void reset()
    {
        // Forwards to the native observer cell's reset. KeepAlive holds the handle reachable so
        // its finalizer cannot release the cell during the call.
        pPtr->reset();
        System.GC.KeepAlive(this);
    }

    ~NativeObserverHandle2()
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
        Dispose(true);
        // Stops the finalizer from releasing a second time.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
