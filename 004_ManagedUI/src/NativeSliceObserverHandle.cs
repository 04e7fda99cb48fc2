/*
 * Wraps a native slice-observer pointer; reset passes it to Module1.ResetSliceObserverPointer, and
 * disposal splits as in the slice-manager handle, DestroyObject when disposing and destructor
 * otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

#region Type declaration
public sealed unsafe partial class NativeSliceObserverHandle : IDisposable
{
    #region Fields

    private NativeBlock0972* pPtr;
    #endregion Fields

    #region Members

    #region reset()

    /// <remarks />
    public void reset()
    {
        Module1.ResetSliceObserverPointer(pPtr);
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
        // Called after Dispose(true) so finalization cannot later take the destructor branch.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion Dispose()
    #endregion Destructor & Constructor
}
#endregion Type declarations
