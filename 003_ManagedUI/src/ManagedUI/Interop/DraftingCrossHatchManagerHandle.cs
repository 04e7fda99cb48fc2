using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

public sealed unsafe partial class DraftingCrossHatchManagerHandle : IDisposable
{
    private NativeBlob004* pPtr;

    public IDraftingCrossHatchManager* GetNativeCollectionManager()
    {
        return *(IDraftingCrossHatchManager**)pPtr;
    }

    public IDraftingCrossHatchManager* op_MemberSelection()
    {
        return *(IDraftingCrossHatchManager**)pPtr;
    }

    public void reset()
    {
        Module1.ztx(pPtr);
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
