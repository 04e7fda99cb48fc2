/*
 * Wraps a native record pointer whose first eight bytes hold a grid manager's address. GetManager
 * and op_MemberSelection both read that address, reset passes the record to
 * Module1.ResetGridManager, and disposal releases it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices; 

public unsafe sealed partial class WireframeGridManagerHandle : IDisposable
{
    private NativeLayouts.NativeRecord19* pPtr;

    public IWireframeLineNormalGridManager* GetManager()
    {
        // Reads the record's first 64 bits as the manager address. pPtr must be non-null, and a
        // zero stored there yields a null manager pointer.
        long managedHandle = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeLineNormalGridManager*)managedHandle;
    }
    

    [SpecialName] public IWireframeLineNormalGridManager* op_MemberSelection()
    {
        // Same read as GetManager, so both return the same pointer for the same record state.
        long managedHandle = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeLineNormalGridManager*)managedHandle;
    }



    public void reset()
    {
        Module1.ResetGridManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyManager();
            return;
        }
        FinalizeManager();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
