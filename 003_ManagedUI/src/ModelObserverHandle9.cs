public sealed partial class ModelObserverHandle9 : System.IDisposable
{
    private unsafe NativeLayouts.Block16Part31* pPtr;

    /// <summary>
    /// Passes both the held native pointer and the new one to Module1.ResetObserverPointer.
    /// KeepAlive stops this handle from being collected before that call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock103* ptr)
    {
        Module1.ResetObserverPointer(pPtr, ptr);
        System.GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal destroys the observer, while the finalizer path calls FinalizeObserver
        // instead.
        if (disposing)
        {
            DestroyObserver();
        }
        else
        {
            FinalizeObserver();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
