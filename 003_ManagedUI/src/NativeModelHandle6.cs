public sealed partial class NativeModelHandle6 : System.IDisposable
{
    private unsafe NativeLayouts.NativeBlob124* pPtr;

    /// <summary>
    /// Reads the manager pointer stored at the start of the block that pPtr points to. KeepAlive
    /// keeps this handle reachable until the read is done.
    /// </summary>
    public unsafe IWireframeChamferChainsManager* GetPointer()
    {
        IWireframeChamferChainsManager* model = *(IWireframeChamferChainsManager**)pPtr;
        System.GC.KeepAlive(this);
        return model;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeChamferChainsManager* op_MemberSelection()
    {
        IWireframeChamferChainsManager* model = *(IWireframeChamferChainsManager**)pPtr;
        System.GC.KeepAlive(this);
        return model;
    }
    /// <summary>
    /// ObservableViewModel's Dispose calls this through Module1.ResetNativeModelPointer before it
    /// disposes the handle.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetNativeModelPointer(pPtr);
        System.GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNativeModel();
        }
        else
        {
            FinalizeNativeModel();
        }
    }
    public void Dispose()
    {
        // Calling SuppressFinalize after the true path stops FinalizeNativeModel from also running
        // later.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
