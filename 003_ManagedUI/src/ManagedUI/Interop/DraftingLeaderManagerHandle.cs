using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using NativeLayouts;
using ManagedUI.Interop;

public sealed unsafe partial class DraftingLeaderManagerHandle : IDisposable
{
    private NativeBlob006* pPtr;

    public IDraftingLeaderManager* GetNativeLeaderManager()
    {
        // Reads the first pointer stored in the native block. The handle must not have been reset
        // or destroyed when this is called.
        return *(IDraftingLeaderManager**)pPtr;
    }

    public IDraftingLeaderManager* op_MemberSelection()
    {
        return *(IDraftingLeaderManager**)pPtr;
    }

    public void reset()
    {
        Module1.zxn(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
