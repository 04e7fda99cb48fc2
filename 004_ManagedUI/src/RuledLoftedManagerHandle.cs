/*
 * Holds a pointer to a native block whose first slot stores an ISurfaceRuledLoftedManager pointer.
 * GetHandle and op_MemberSelection both return that stored pointer, reset passes the block to
 * Module1, and disposal splits on the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class RuledLoftedManagerHandle : IDisposable
{
    unsafe NativeInterop.NativeSpanZephyr* pPtr;

    public unsafe ISurfaceRuledLoftedManager* GetHandle()
    {
        return *(ISurfaceRuledLoftedManager**)pPtr;
    }

    [SpecialName]
    public unsafe ISurfaceRuledLoftedManager* op_MemberSelection()
    {
        // Performs the same dereference as GetHandle, so both calls agree for the same block.
        return *(ISurfaceRuledLoftedManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetRuledLoftedManagerHandle(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
