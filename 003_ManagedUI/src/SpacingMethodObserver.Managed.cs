public sealed partial class SpacingMethodObserver : System.IDisposable
{
    /// <summary>
    /// Native observer state for a spacing method's model.
    /// </summary>
    private unsafe NativeLayouts.Block16Part58* pPtr;

    /// <summary>
    /// Passes this state and the new block to Module1.ResetSpacingMethodObserver, keeping the
    /// observer reachable until the call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock130* ptr)
    {
        Module1.ResetSpacingMethodObserver(this.pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Disposing destroys the native state; the false path finalizes it instead.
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
