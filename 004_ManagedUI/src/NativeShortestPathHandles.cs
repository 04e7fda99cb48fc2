/*
 * Applies the same pattern to a shortest-path manager and a session. Each handle keeps one raw
 * block pointer and resets it through a Module1 function. On Dispose(true) it releases the block
 * via ReleaseNativePointer, and Dispose(false) takes the FinalizeNativePointer path instead.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class ShortestPathManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeChunkHarbor* pPtr;

    public unsafe IWireframeCurveShortestPathManager* GetNativeModel()
    {
        // Dereferences pPtr once, because the first field of the block holds the manager pointer.
        return *(IWireframeCurveShortestPathManager**)pPtr;
    }

    public unsafe IWireframeCurveShortestPathManager* op_MemberSelection()
    {
        return *(IWireframeCurveShortestPathManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetShortestPathManager(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }

    /// <summary>
    /// SuppressFinalize after Dispose(true) removes the object from the finalization queue, and
    /// KeepAlive keeps it reachable until the release has run.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeSessionHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock0943* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeSession(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
