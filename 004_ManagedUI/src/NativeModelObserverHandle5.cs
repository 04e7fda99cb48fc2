/*
 * Holds a pointer to a native block for a model observer. NativeViewModelBase7 owns one of these
 * and disposes it before its native model handle. reset goes through Module1.ResetModelObserver.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

public sealed partial class NativeModelObserverHandle5
  : IDisposable
{
    #region Generated Implementation
    
    private unsafe NativeInterop.NativeBlock083* pPtr;
    
    public unsafe void reset()
    {
        Module1.ResetModelObserver(pPtr);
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
        // Calling Dispose() means Dispose(true), so OnDestroy runs rather than OnFinalize.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    #endregion
}
