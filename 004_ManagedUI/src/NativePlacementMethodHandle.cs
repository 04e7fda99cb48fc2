/*
 * Holds a native block whose first field points to an IEditableLinePlacementMethod.
 * NativeValidatingViewModel reads that pointer through GetPlacementMethod for RawNativeModel.
 * reset forwards the block to Module1, and Dispose forwards to OnDispose or OnFinalize.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativePlacementMethodHandle : IDisposable
{
    private NativeInterop.NativeChunkZephyr* pPtr;

    // Public
    #region Public

    public IWireframeLineParallelManager.IEditableLinePlacementMethod* GetPlacementMethod()
    {
        // Reads the first pointer-sized field of the block; KeepAlive keeps the handle from being
        // finalized before the read is done.
        var get = *(IWireframeLineParallelManager.IEditableLinePlacementMethod**)pPtr;
        GC.KeepAlive(this);
        return get;
    }

    [SpecialName()]
    public IWireframeLineParallelManager.IEditableLinePlacementMethod* op_MemberSelection()
    {
        var op_MemberSelection = *(IWireframeLineParallelManager.IEditableLinePlacementMethod**)pPtr;
        GC.KeepAlive(this);
        return op_MemberSelection;
    }

    public void reset()
    {
        Module1.ResetPlacementMethod(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        // Runs after SuppressFinalize so the handle stays reachable until the whole disposal
        // sequence has returned.
        GC.KeepAlive(this);
    }
    #endregion
}
