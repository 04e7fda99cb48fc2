/*
 * Wraps a pointer to a native block whose first field holds the line-chain manager pointer. The
 * two getters dereference that field, reset passes the block to native code, and Dispose chooses
 * ReleaseOnDispose or ReleaseOnFinalize by its flag.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeLineChainModelHandle : IDisposable
{
    private unsafe NativeChunkUmber* pPtr;

    public unsafe IWireframeLineNormalChainManager* GetNativeModel()
    {
        // The block is read as a pointer to a pointer, so the result is whatever its first field
        // holds when called.
        IWireframeLineNormalChainManager* model = *(IWireframeLineNormalChainManager**)this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe IWireframeLineNormalChainManager* op_MemberSelection()
    {
        // Returns the same pointer as GetNativeModel.
        IWireframeLineNormalChainManager* model = *(IWireframeLineNormalChainManager**)this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeLineChainModelHandle(this.pPtr);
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
        // Keeps this handle reachable until the release and finalizer suppression have both
        // finished.
        GC.KeepAlive(this);
    }
}
