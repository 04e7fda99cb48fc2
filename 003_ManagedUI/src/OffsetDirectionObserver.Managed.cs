public sealed partial class OffsetDirectionObserver : System.IDisposable
{
    /// <summary>
    /// Native observer state, passed together with the new block to
    /// Module1.ResetOffsetDirectionObserver.
    /// </summary>
    private unsafe NativeLayouts.Block16Part57* pPtr;

    /// <summary>
    /// KeepAlive holds the observer reachable until the native call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock129* ptr)
    {
        Module1.ResetOffsetDirectionObserver(this.pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The disposing path calls DestroyNative and the false path FinalizeNative; Dispose() then
        // suppresses finalization.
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
