/*
 * Two sealed handles hold raw native pointers for the fillet-chains manager and its observer, and
 * they pass reset on to Module1. Each GC.KeepAlive holds the handle reachable until its native
 * call or read completes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeFilletChainsManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord10* pPtr;

    public unsafe IWireframeFilletChainsManager* GetFilletChainsManager()
    {
        // The block at pPtr starts with the manager pointer, which this dereference reads;
        // op_MemberSelection returns the same value.
        IWireframeFilletChainsManager* result = *(IWireframeFilletChainsManager**)pPtr;

        GC.KeepAlive(this);

        return result;
    }

    [SpecialName]
    public unsafe IWireframeFilletChainsManager* op_MemberSelection()
    {
        IWireframeFilletChainsManager* result = *(IWireframeFilletChainsManager**)pPtr;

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
        // Exactly one branch runs: true takes only the managed teardown, and false takes only the
        // unmanaged one.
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


public sealed partial class NativeFilletChainsObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part52* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock124* ptr)
    {
        // Hands both this handle's pointer and the new observer pointer to Module1.reset.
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
