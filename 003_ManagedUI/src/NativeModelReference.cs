public sealed partial class NativeModelReference : global::System.IDisposable
{
  private unsafe NativeLayouts.NativeRecord18* pPtr;

  public unsafe IWireframeLineNormalGridManager.IEditableOffsetDirection* GetModel()
  {
    // pPtr points at a native record whose leading field holds the value pointer, and this
    // dereference reads that field.
    var result = *(IWireframeLineNormalGridManager.IEditableOffsetDirection**)this.pPtr;
    global::System.GC.KeepAlive (this);
    return result;
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public unsafe IWireframeLineNormalGridManager.IEditableOffsetDirection* op_MemberSelection()
  {
    // This performs the same read as GetModel, under the special name for member selection.
    var result = *(IWireframeLineNormalGridManager.IEditableOffsetDirection**)this.pPtr;
    global::System.GC.KeepAlive (this);
    return result;
  }

  public unsafe void reset()
  {
    // The native record is handed to Module1 to reset; NativeValueViewModel calls this from dtor
    // before disposing the reference.
    Module1.ResetNativeModelReference (this.pPtr);
    global::System.GC.KeepAlive (this);
  }

  /// <summary>See IDisposable.Dispose</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    // Dispose() passes true and takes ReleaseOnDispose; only a call with false takes
    // ReleaseOnFinalize.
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
