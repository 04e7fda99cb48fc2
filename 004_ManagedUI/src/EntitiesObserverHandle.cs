/*
 * Owns a native observer block: reset hands it to Module1.ResetEntitiesObserver, and Dispose(bool)
 * frees it through ReleaseOnDispose, or through ReleaseOnFinalize when disposing is false.
 */
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public sealed partial class EntitiesObserverHandle: IDisposable
{
    private unsafe NativeInterop.NativeBlock1012 * pPtr;

    public unsafe void  reset()
    {
        Module1.ResetEntitiesObserver(this.pPtr);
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
        // The block is already released, so suppressing finalization keeps ReleaseOnFinalize from
        // running on it too.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}//EntitiesObserverHandle
