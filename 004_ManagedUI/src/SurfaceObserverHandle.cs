public sealed partial class SurfaceObserverHandle : System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock0172* pPtr;

    public unsafe void reset()
    {
        // Forwards to the native cell's reset while keeping the handle alive.
        pPtr->reset();
        System.GC.KeepAlive(this);
    }

    ~SurfaceObserverHandle()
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
        // Once Dispose() has released through ReleaseOnDispose, SuppressFinalize stops the
        // finalizer from also running ReleaseOnFinalize on the same native cell.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
