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

public sealed unsafe partial class HatchPatternWrappingHandle : IDisposable
{
    private Block16Part95* pPtr;

    public HatchPatternWrappingHandle(jb* ptr)
    {
        pPtr = CreateWrapping(ptr);
    }

    public jb* GetWrapping()
    {
        return *(jb**)pPtr;
    }

    public HatchPatternWrappingHandle op_Assign(jb* ptr)
    {
        pPtr = CreateWrapping(ptr);
        return this;
    }

    private static Block16Part95* CreateWrapping(jb* ptr)
    {
        var memory = (Block16Part95*)Module1.@new(16UL);
        bool constructed = false;
        try
        {
            Block16Part95* result = memory != null ? Module1.zsd(memory, ptr) : (Block16Part95*)null;
            constructed = true;
            return result;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)memory, 16UL);
            }
        }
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
