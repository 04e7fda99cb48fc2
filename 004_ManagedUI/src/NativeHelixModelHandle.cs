/*
 * Wraps a pointer to a native block whose first field holds the helix manager pointer. The two
 * getters read that field, reset passes the block to native code, and Dispose picks a release
 * routine by whether it was called explicitly.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeHelixModelHandle : IDisposable
{
    private unsafe NativeChunkPebble* pPtr;

    public unsafe IWireframeHelixManager* GetNativeModel()
    {
        // The block is read as a pointer to a pointer, so the result is whatever its first field
        // holds at the time of the call.
        IWireframeHelixManager* model = *(IWireframeHelixManager**)this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe IWireframeHelixManager* op_MemberSelection()
    {
        // Returns the same pointer as GetNativeModel.
        IWireframeHelixManager* model = *(IWireframeHelixManager**)this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeHelixModelHandle(this.pPtr);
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
