/*
 * Provides disposable slot wrappers for the boundary manager and its values observer. The boundary
 * handle reads the manager pointer out of its slot, both wrappers pass their slot to Module1 reset
 * helpers, and each chooses a release helper by dispose path. GC.KeepAlive after every native
 * access keeps the wrapper alive until that access finishes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeBoundaryHandle : IDisposable
{
    private unsafe NativeSpanIris* pPtr;
    public unsafe ISurfaceFlatBoundaryManager* GetPointer()
    {
        // Loads the manager pointer held in the slot; NativeModelViewModel10.RawNativeModel reads
        // through here.
        ISurfaceFlatBoundaryManager* result = *(ISurfaceFlatBoundaryManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe ISurfaceFlatBoundaryManager* op_MemberSelection()
    {
        ISurfaceFlatBoundaryManager* result = *(ISurfaceFlatBoundaryManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Passes the slot to Module1.ResetNativeBoundaryHandle, then keeps this alive until the native call returns.
    /// </summary>
    public unsafe void reset()
    {
        global::Module1.ResetNativeBoundaryHandle(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The disposing and finaliser paths go to different native helpers, ReleaseOnDispose and ReleaseOnFinalize.
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        // Stops finalisation after ReleaseOnDispose, so the finaliser path does not run on a
        // handle already released.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class NativeValuesObserver3 : IDisposable
{

    /// <summary>
    /// Unlike NativeBoundaryHandle, this wrapper gives no access to its pointer; it can only be
    /// reset or released.
    /// </summary>
    private unsafe NativeBlock0432* pPtr;
    public unsafe void reset()
    {
        // Passes the held observer to Module1.ResetNativeValuesObserver3.
        global::Module1.ResetNativeValuesObserver3(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
