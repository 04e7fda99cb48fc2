using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ObserverHandle : IDisposable
{
    //-----------------------------------------------------------------------
    // Methods:
    //

    public unsafe void reset (
            )
    {
        // Resets the native model observer. The handle is kept alive until the call returns.
        Module1.ResetModelObserverPointer(pPtr);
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
        // Explicit disposal and the finalizer are kept on separate cleanup routines.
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
        // Skips the finalizer after explicit cleanup.
        GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
    }

    ~ObserverHandle()
    {
        Dispose(false);
    }

    private unsafe NativeInterop.NativeBlock028* pPtr;
}
