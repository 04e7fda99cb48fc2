public sealed partial class ModelObserver : System.IDisposable
{
    /// <summary>
    /// Native state of this observer, passed to Module1.ResetModelObserver.
    /// </summary>
    private unsafe NativeLayouts.Block16Part59* pPtr;

    /// <summary>
    /// Passes this observer's native state and the given block to Module1.ResetModelObserver;
    /// KeepAlive holds the observer reachable until the call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock131* ptr)
    {
        Module1.ResetModelObserver(this.pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls DestroyNative; the false path calls FinalizeNative instead.
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize((object)this);
        System.GC.KeepAlive(this);
    }
}
