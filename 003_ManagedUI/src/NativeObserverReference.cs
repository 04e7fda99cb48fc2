public sealed partial class NativeObserverReference : global::System.IDisposable
{
  /// <summary>
  /// The observer's native record, which reset hands to Module1 along with a replacement block.
  /// </summary>
  private unsafe NativeLayouts.Block16Part60* pPtr;

  public unsafe void reset (ManagedUI.Interop.OpaqueBlock132* ptr)
  {
    // Both the current record and the new block go to Module1, which performs the swap.
    Module1.ResetNativeObserverReference (this.pPtr, ptr);
    global::System.GC.KeepAlive (this);
  }

  /// <summary>See IDisposable.Dispose</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    // Explicit disposal goes through ReleaseOnDispose, the false path through ReleaseOnFinalize.
    if (disposing)
      this.ReleaseOnDispose ();
    else
      this.ReleaseOnFinalize ();
  }

  /// <summary>See IDisposable.Dispose</summary>
  public void Dispose ()
  {
    Dispose (true);
    global::System.GC.SuppressFinalize (this);
    global::System.GC.KeepAlive (this);
  }
}
