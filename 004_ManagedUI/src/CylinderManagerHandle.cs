/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds the cylinder manager.
 * Both accessors read that slot, and reset passes the block to a module routine. Dispose chooses
 * managed or unmanaged release by its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CylinderManagerHandle : System.IDisposable
{
    private unsafe NativeInterop.OpaqueBlock78* pPtr;

    public unsafe IPrimitiveCylinderManager* GetNativeCylinder()
    {
        // The block is read as a pointer to a pointer, so the returned manager is whatever the
        // slot holds at that moment.
        IPrimitiveCylinderManager* manager = *(IPrimitiveCylinderManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    [SpecialName]
    public unsafe IPrimitiveCylinderManager* op_MemberSelection()
    {
        IPrimitiveCylinderManager* manager = *(IPrimitiveCylinderManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        Module1.ResetCylinderManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedState();
            return;
        }
        ReleaseUnmanagedState();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
