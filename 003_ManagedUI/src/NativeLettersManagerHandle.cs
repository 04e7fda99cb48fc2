/*
 * Holds a native blob in pPtr whose first field is read as an IWireframeCreateLettersManager
 * pointer. Two accessors return that field, and reset hands the blob to
 * Module1.ResetLettersManager. Disposal uses the same Dispose(bool) split into ReleaseOnDispose
 * and ReleaseOnFinalize.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeLettersManagerHandle : IDisposable
{
    private NativeLayouts.NativeBlob130* pPtr;

    public IWireframeCreateLettersManager* GetLettersManager()
    {
        // Reinterprets pPtr as a pointer to a pointer and reads the value at offset zero. The
        // KeepAlive after it holds this object until the read is done.
        IWireframeCreateLettersManager* manager = *(IWireframeCreateLettersManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Performs the same read as GetLettersManager.
    /// </summary>
    public IWireframeCreateLettersManager* op_MemberSelection()
    {
        IWireframeCreateLettersManager* manager = *(IWireframeCreateLettersManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public void reset()
    {
        Module1.ResetLettersManager(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    [HandleProcessCorruptedStateExceptions]
    ~NativeLettersManagerHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion Destructor
}
