/*
 * Holds a pointer to a native record whose first slot stores an IWireframeLineBisectManager
 * pointer. Both getters read that slot, reset hands the record to Module1, and Dispose chooses a
 * release path by its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeLineBisectHandle : IDisposable
{
    private unsafe NativeRecord13* pPtr;

    public unsafe IWireframeLineBisectManager* GetLineBisectModel()
    {
        // Reads the pointer stored at the start of the record, not the record's own address;
        // GC.KeepAlive keeps this handle reachable until the read is done.
        IWireframeLineBisectManager* managerPtr = *(IWireframeLineBisectManager**) this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    [SpecialName]
    public unsafe IWireframeLineBisectManager* op_MemberSelection()
    {
        IWireframeLineBisectManager* managerPtr = *(IWireframeLineBisectManager**) this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeLineBisectHandle(this.pPtr);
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
