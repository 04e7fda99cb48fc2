/*
 * Wraps a native block whose first slot holds an editable push-pull method pointer.
 * GetPushPullMethod and op_MemberSelection read that slot identically, and reset passes the block
 * to a module routine. Dispose picks the managed or unmanaged release by its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PushPullMethodHandle2 : System.IDisposable
{
    private unsafe NativeInterop.OpaqueBlock77* pPtr;

    public unsafe IPrimitiveCylinderManager.IEditablePushPullMethod* GetPushPullMethod()
    {
        // The block is reinterpreted as a pointer to the method pointer; KeepAlive stops this
        // wrapper from being collected before the read completes.
        IPrimitiveCylinderManager.IEditablePushPullMethod* method = *(IPrimitiveCylinderManager.IEditablePushPullMethod**)pPtr;
        GC.KeepAlive(this);
        return method;
    }

    [SpecialName]
    public unsafe IPrimitiveCylinderManager.IEditablePushPullMethod* op_MemberSelection()
    {
        IPrimitiveCylinderManager.IEditablePushPullMethod* method = *(IPrimitiveCylinderManager.IEditablePushPullMethod**)pPtr;
        GC.KeepAlive(this);
        return method;
    }

    public unsafe void reset()
    {
        Module1.ResetPushPullMethodHandle2(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedPushPull();
            return;
        }
        ReleaseUnmanagedPushPull();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
