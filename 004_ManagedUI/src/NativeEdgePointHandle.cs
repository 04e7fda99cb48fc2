/*
 * Holds a pointer to a native block and hands out the IWireframeCircleEdgePointManager pointer
 * stored in its first field. GetEdgePointManager and op_MemberSelection both read that same value.
 * reset passes the block to Module1.ResetEdgePointManager, and Dispose(true) runs OnDestroy while
 * the finalizer path runs OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

public sealed partial class NativeEdgePointHandle
  : IDisposable
{
    #region Generated Implementation
    
    private unsafe NativeInterop.NativeTokenWillow* pPtr;
    
    public unsafe void reset()
    {
        Module1.ResetEdgePointManager(pPtr);
        GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            OnDestroy();
        }
        else
        {
            OnFinalize();
        }
    }
    
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    #endregion
    
    public unsafe IWireframeCircleEdgePointManager* op_MemberSelection()
    {
        // Reads the pointer-sized value at offset zero of the block. GC.KeepAlive keeps this
        // handle reachable until the read has finished.
        var retValue = *(IWireframeCircleEdgePointManager**)(this.pPtr + 0);
        GC.KeepAlive(this);
        return retValue;
    }
    
    public unsafe IWireframeCircleEdgePointManager* GetEdgePointManager()
    {
        IWireframeCircleEdgePointManager* retValue = *(IWireframeCircleEdgePointManager**)(this.pPtr + 0);
        GC.KeepAlive(this);
        return retValue;
    }
}
