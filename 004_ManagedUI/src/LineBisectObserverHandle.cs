/*
 * Owns a native observer block for the line bisect manager: reset passes it to
 * Module1.ResetLineBisectObserver, and Dispose(bool) frees it with ReleaseOnDispose, or with
 * ReleaseOnFinalize when disposing is false.
 */
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public sealed partial class LineBisectObserverHandle: IDisposable
{
    private unsafe NativeInterop.NativeBlock1034 * pPtr;

    public unsafe void  reset()
    {
        Module1.ResetLineBisectObserver(this.pPtr);
        // Holds the handle reachable until the native reset returns, so pPtr is not released
        // mid-call.
        GC.KeepAlive(this);
    }//reset

    [HandleProcessCorruptedStateExceptions]
    protected   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();   //Owned pointer
        }
        else
        {
            ReleaseOnFinalize();
        }
    }//Dispose

    public   void  Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}//LineBisectObserverHandle
