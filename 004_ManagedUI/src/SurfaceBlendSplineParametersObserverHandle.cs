/*
 * Keeps the native pointer for a surface blend spline parameters observer. reset passes pPtr to
 * Module1.ResetSurfaceBlendSplineParametersObserverHandle, while Dispose runs Dispose0 or Dispose1
 * by the disposing flag and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

public sealed partial class SurfaceBlendSplineParametersObserverHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.NativeBlock0133* pPtr;
    
    #endregion
    
    #region Methods

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
           Dispose0();
        }
        else
        {
           Dispose1();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion Methods

    public unsafe void reset()
    {
        global::Module1.ResetSurfaceBlendSplineParametersObserverHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
