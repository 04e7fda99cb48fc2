/*
 * Owns pPtr, a native block, and offers no accessor for it. reset passes the block to
 * Module1.ResetGeometryObserverPointer. Dispose() runs OnDispose and cancels finalization; the
 * finalizer runs OnFinalize instead.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GeometryObserverHandle : IDisposable
{
    //-----------------------------------------------------------------------
    // Methods:
    //

    public unsafe void reset (
            )
    {
        Module1.ResetGeometryObserverPointer(pPtr);
         // KeepAlive holds this handle reachable, and so keeps its finalizer from running, until
         // the native reset call has returned.
         System.GC.KeepAlive(this);
   }

    //-----------------------------------------------------------------------
    // IDisposable Members:
    //

    [HandleProcessCorruptedStateExceptions]
    protected
    void Dispose (
            [MarshalAs(UnmanagedType.U1)] 
            bool gcManaged
            )
    {
        if (gcManaged == true)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public
    void Dispose (
            )
    {
        //
        // Get rid of managed and unmanaged resources, and remove it out of the heap's
        // references queue
        //

        Dispose(true);
        GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
    }

    ~GeometryObserverHandle()
    {
        // Reached only when Dispose() was never called, since Dispose() suppresses finalization.
        Dispose(false);
    }

    private unsafe NativeInterop.NativeBlock027* pPtr;
}
