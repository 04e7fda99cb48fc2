using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceExtrudeManagerHandle : IDisposable
{
    //-----------------------------------------------------------------------
    // Operators:
    //

    public unsafe ISurfaceExtrudeManager* GetNativeModel()
    {
        // pPtr holds a pointer to the native model pointer. The pointer is dereferenced again on
        // every call, so a reset is visible right away.
        ISurfaceExtrudeManager* nativeModel = *(ISurfaceExtrudeManager**)pPtr;
        // Stops the finalizer from running during the dereference, which would free the memory
        // pPtr points to.
        System.GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe ISurfaceExtrudeManager* op_MemberSelection
        (
            )
    {
        ISurfaceExtrudeManager* nativeModel = *(ISurfaceExtrudeManager**)pPtr;
        System.GC.KeepAlive(this);
        return nativeModel;
    }

    //-----------------------------------------------------------------------
    // Methods:
    //

    public unsafe void reset (
            )
    {
        // Releases or clears the held native model through the native module. Later GetNativeModel
        // calls read whatever pointer is left.
        Module1.ResetSurfaceExtrudeManagerPointer(pPtr);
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
        // Explicit disposal goes through OnDispose; finalization takes the separate OnFinalize
        // path.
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
         // Keeps the handle alive until disposal has finished.
         System.GC.KeepAlive(this);
    }

    ~SurfaceExtrudeManagerHandle()
    {
        Dispose(false);
    }

    private unsafe NativeInterop.NativeCellTundra* pPtr;
}
