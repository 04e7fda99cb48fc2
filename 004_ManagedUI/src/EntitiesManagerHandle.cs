/*
 * Wraps a native block whose first eight bytes hold a pointer to the fillet entities manager.
 * GetEntitiesManager and op_MemberSelection both return that pointer, reset hands the block to
 * Module1.ResetEntitiesManager, and Dispose releases it.
 */
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public sealed partial class EntitiesManagerHandle: IDisposable
{
    private unsafe NativeInterop.NativeChunkOnyx * pPtr;

    public unsafe IWireframeFilletEntitiesManager* GetEntitiesManager()
    {
        // Reads the block's first 64-bit field as the manager pointer. KeepAlive stops the handle
        // being finalized, and its block released, before the read finishes.
        var result = (IWireframeFilletEntitiesManager*)*(long *)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }//GetEntitiesManager

[System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeFilletEntitiesManager* op_MemberSelection()
    {
        var result = (IWireframeFilletEntitiesManager*)*(long *)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }//op_MemberSelection

    public unsafe void  reset()
    {
        Module1.ResetEntitiesManager(this.pPtr);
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
}//EntitiesManagerHandle
