/*
 * Two sealed handles each hold a raw native pointer and pass reset on to Module1. The
 * spline-modify handle also reads the manager pointer stored at the start of its block, and each
 * GC.KeepAlive keeps the handle reachable until its native call or read has finished.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSplineModifyManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord47* pPtr;

    public unsafe IWireframeSplineModifyManager* GetModifyManager()
    {
        // pPtr is read as a pointer to a pointer: the first pointer-sized value in the block is
        // the manager, and op_MemberSelection below returns the same value.
        IWireframeSplineModifyManager* result = *(IWireframeSplineModifyManager**)pPtr;

        GC.KeepAlive(this);

        return result;
    }

    [SpecialName]
    public unsafe IWireframeSplineModifyManager* op_MemberSelection()
    {
        IWireframeSplineModifyManager* result = *(IWireframeSplineModifyManager**)pPtr;

        GC.KeepAlive(this);

        return result;
    }

    public unsafe void reset()
    {
        Module1.reset(pPtr);

        GC.KeepAlive(this);
    }
    #region DESTRUCTORS

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The branches are exclusive: a disposing call runs only the managed teardown, and a
        // finalizer-path call runs only the unmanaged one.
        if (disposing == true)
        {
            Dispose_Protected_Managed();
        }
        else
        {
            Dispose_Protected_Unmanaged();
        }
    }

    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
    #endregion
}


public sealed partial class NativeModelObserverHandle8 : IDisposable
{
    private unsafe NativeLayouts.Block16Part89* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeModelObserverImpl* ptr)
    {
        // Passes both this handle's pointer and the new observer pointer to Module1.reset.
        Module1.reset(pPtr, ptr);

        GC.KeepAlive(this);
    }

    #region DESTRUCTORS

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing == true)
        {
            Dispose_Protected_Managed();
        }
        else
        {
            Dispose_Protected_Unmanaged();
        }
    }

    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
    #endregion
}
