using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

public sealed partial class NativeEditableGeometryHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob060* pPtr;
    public unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* GetGeometryType()
    {
        // This reads the pointer stored at the start of pPtr's block, so pPtr must be non-null.
        var result = *(ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)this.pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* op_MemberSelection()
    {
        var result = *(ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // This keeps the wrapper reachable until Module1.acna returns.
        Module1.acna(pPtr);
        System.GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
