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

public sealed unsafe partial class CollectionObserverHandle3 : IDisposable
{
    private NativeRecord52* pPtr;

    public CollectionObserverHandle3 op_Assign(ManagedUI.Interop.jd* ptr)
    {
        var memory = (NativeRecord52*)Module1.@new(16UL);
        bool constructed = false;
        NativeRecord52* result;
        try
        {
            result = memory != null ? Module1.zrr(memory, ptr) : (NativeRecord52*)null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)memory, 16UL);
            }
        }
        pPtr = result;
        return this;
    }

    public ManagedUI.Interop.jd* op_MemberSelection()
    {
        return *(ManagedUI.Interop.jd**)pPtr;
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

    public void reset(ManagedUI.Interop.jd* ptr)
    {
        Module1.zpt(pPtr, ptr);
    }
}
