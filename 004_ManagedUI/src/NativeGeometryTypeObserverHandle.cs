/*
 * Holds a pointer to a native block for a geometry type observer. reset hands the block to
 * Module1.ResetGeometryTypeObserver, and Dispose runs OnDestroy when disposing or OnFinalize
 * otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

public sealed partial class NativeGeometryTypeObserverHandle
  : IDisposable
{
    #region Generated Implementation
    
    private unsafe NativeInterop.NativeBlock082* pPtr;
    
    public unsafe void reset()
    {
        Module1.ResetGeometryTypeObserver(pPtr);
        // GC.KeepAlive keeps this handle reachable until the native call has returned.
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            OnDestroy();
        }
        else
        {
            OnFinalize();
        }
    }
    
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    #endregion
}
