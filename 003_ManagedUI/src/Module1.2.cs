/*
 * Two managed wrappers, each owning one native object through pPtr. The first keeps an
 * ISurfaceEditManager pointer inside its native block and hands it out on request. The second
 * holds a model observer. Each wrapper forwards reset to a Module1 function. Its Dispose(bool)
 * calls DestroyNative on explicit disposal and FinalizeNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeSurfaceEditModelHandle : System.IDisposable
{
    unsafe NativeBlob070* pPtr;

    public unsafe ISurfaceEditManager* @get() {
        // pPtr points at a block whose first field is the manager pointer. Both get and
        // op_MemberSelection read that same field.
        ISurfaceEditManager* _ = *(ISurfaceEditManager**)pPtr;
        GC.KeepAlive(this);
        return _;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISurfaceEditManager* op_MemberSelection()
    {
        ISurfaceEditManager* _ = *(ISurfaceEditManager**)pPtr;
        GC.KeepAlive(this);
        return _;
    }

    public unsafe void reset() {
        // The native block itself is passed, so after this call get returns whatever Module1 left
        // in its first field.
        Module1.ResetNativeSurfaceEditModelHandle(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        // Explicit disposal and the finalizer path are kept separate, so each can release the
        // native object in its own way.
        if (disposing)
            DestroyNative();
        else
            FinalizeNative();
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}


public sealed partial class NativeModelObserverHandle2 : System.IDisposable
{
    unsafe NativeRecord111* pPtr;

    public unsafe void reset( OpaqueBlock049* ptr ) {
        // Both the owned record and the new observer pointer go to Module1, which decides what the
        // record holds afterwards.
        Module1.ResetNativeModelObserverHandle2(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        if (disposing)
            DestroyNative();
        else
            FinalizeNative();
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
