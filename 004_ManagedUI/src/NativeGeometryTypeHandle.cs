/*
 * Follows the same pattern as the edge point handle, but for the native IEditableGeometryType.
 * GetGeometryTypeManager and op_MemberSelection both return the pointer stored in the block's
 * first field. reset hands the block to Module1.ResetGeometryType, and Dispose picks OnDestroy
 * when disposing and OnFinalize otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

public sealed partial class NativeGeometryTypeHandle
  : IDisposable
{
    #region Generated Implementation
    
    private unsafe NativeInterop.NativeTokenViolet* pPtr;
    
    public unsafe IWireframeCircleEdgePointManager.IEditableGeometryType* GetGeometryTypeManager()
    {
        IWireframeCircleEdgePointManager.IEditableGeometryType* retValue = *(IWireframeCircleEdgePointManager.IEditableGeometryType**)(this.pPtr + 0);
        GC.KeepAlive(this);
        return retValue;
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
        // SuppressFinalize runs only after Dispose(true) returns, so an exception in OnDestroy
        // leaves finalization unsuppressed.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    #endregion
    
    public unsafe void reset()
    {
        Module1.ResetGeometryType(this.pPtr);
        GC.KeepAlive(this);
    }
    
    public unsafe IWireframeCircleEdgePointManager.IEditableGeometryType* op_MemberSelection()
    {
        var retValue = *(IWireframeCircleEdgePointManager.IEditableGeometryType**)(this.pPtr + 0);
        GC.KeepAlive(this);
        return retValue;
    }
}
