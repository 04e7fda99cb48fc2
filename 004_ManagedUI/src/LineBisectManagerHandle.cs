/*
 * Wraps a native block whose first eight bytes hold a pointer to the wireframe line bisect
 * manager. GetLineBisectManager and op_MemberSelection both return that pointer, reset goes to
 * Module1.ResetLineBisectManager, and Dispose releases the block.
 */
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public sealed partial class LineBisectManagerHandle: IDisposable
{
    private unsafe NativeInterop.NativeChunkQuartz * pPtr;

    public unsafe IWireframeLineBisectManager* GetLineBisectManager()
    {
        var result = (IWireframeLineBisectManager*)*(long *)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }//GetLineBisectManager

/// <summary>
/// SpecialName marks op_MemberSelection as the member-selection operator, so languages that map it
/// to -&gt; can dereference the handle directly; the result equals GetLineBisectManager.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeLineBisectManager* op_MemberSelection()
    {
        var result = (IWireframeLineBisectManager*)*(long *)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }//op_MemberSelection

    public unsafe void  reset()
    {
        Module1.ResetLineBisectManager(this.pPtr);
        GC.KeepAlive(this);
    }//reset

    [HandleProcessCorruptedStateExceptions]
    protected   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();   //Owned pointer
        }
        else
        {
            ReleaseOnFinalize();
        }
    }//Dispose

    public   void  Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}//LineBisectManagerHandle
