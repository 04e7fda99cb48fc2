/*
 * Wraps a native pointer to a slot that holds an IWireframeCurveSliceManager pointer, exposing
 * that inner pointer, a reset through Module1, and disposal. Dispose(true) routes to
 * DestroyObject, while the disposing-false path calls destructor.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed unsafe partial class NativeSliceManagerHandle : IDisposable
{
    #region Fields

    private NativeChunkKestrel* pPtr;
    #endregion Fields

    #region Members

    #region GetSliceManager()

    /// <returns>
    ///     A pointer of type <see cref="IWireframeCurveSliceManager" />
    /// </returns>
    public IWireframeCurveSliceManager* GetSliceManager()
    {
        // pPtr is dereferenced once: it points at a slot holding the interface pointer, and the
        // value in that slot is returned, not pPtr itself; op_MemberSelection performs the same
        // read.
        IWireframeCurveSliceManager* pPtrCopy = *(IWireframeCurveSliceManager**)pPtr;

        // Keeps the handle from being finalized while pPtr is still being read above.
        GC.KeepAlive(this);
        return pPtrCopy;
    }
    #endregion GetSliceManager()

    #region op_MemberSelection()

    /// <returns>
    ///     A pointer of type <see cref="IWireframeCurveSliceManager" />
    /// </returns>
    public IWireframeCurveSliceManager* op_MemberSelection()
    {
        IWireframeCurveSliceManager* pPtrCopy = *(IWireframeCurveSliceManager**)pPtr;

        GC.KeepAlive(this);
        return pPtrCopy;
    }
    #endregion op_MemberSelection()

    #region reset()

    /// <remarks />
    public void reset()
    {
        Module1.ResetSliceManagerPointer(pPtr);
        GC.KeepAlive(this);
    }
    #endregion reset()
    #endregion Members

    #region Destructor & Constructor

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyObject();
        }
        else
        {
            destructor();
        }
    }

    #region Dispose()

    /// <remarks />
    public void Dispose()
    {
        Dispose(true);
        // Dispose(true) has already run, so suppressing finalization keeps the disposing-false
        // branch from running afterwards.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion Dispose()
    #endregion Destructor & Constructor
}
