/*
 * Holds the native pointer for a wireframe blended spline parameters observer. reset passes pPtr
 * to Module1.ResetWireframeSplineBlendedParametersObserverHandle, and Dispose calls Dispose0 when
 * disposing or Dispose1 otherwise, then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeSplineBlendedParametersObserverHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.NativeBlock1323* pPtr;
    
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
        global::Module1.ResetWireframeSplineBlendedParametersObserverHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
