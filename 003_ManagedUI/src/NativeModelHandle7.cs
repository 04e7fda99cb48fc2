/*
 * Owns the native block that holds the chamfer entities manager pointer. GetModel and
 * op_MemberSelection both read that pointer from the block, and reset passes the block to
 * Module1.ResetEntitiesManager. The finalizer or Dispose then releases the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ChamferEntitiesManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob125* pPtr;

    public unsafe IWireframeChamferEntitiesManager* GetModel()
    {
        // The first pointer-sized field of the block is the manager pointer, so one dereference
        // yields it. KeepAlive stops the handle being finalized before the read completes.
        IWireframeChamferEntitiesManager* managerPtr = *(IWireframeChamferEntitiesManager**)this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    [SpecialName]
    public unsafe IWireframeChamferEntitiesManager* op_MemberSelection()
    {
        // Returns the same pointer as GetModel.
        IWireframeChamferEntitiesManager* managerPtr = *(IWireframeChamferEntitiesManager**)this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetEntitiesManager(this.pPtr);
        GC.KeepAlive(this);
    }

    ~ChamferEntitiesManagerHandle()
    {
        // This runs only if Dispose was never called, since Dispose suppresses finalization, and
        // it takes the FinalizeNative branch.
        this.Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
