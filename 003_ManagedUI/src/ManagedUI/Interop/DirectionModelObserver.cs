using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

public sealed unsafe partial class DirectionModelObserver : IDisposable
{
    /// <summary>
    /// Native storage for the observer that links change notifications from the direction model to
    /// this wrapper.
    /// </summary>
    private NativeLayouts.NativeRecord80* pPtr;

    /// <summary>
    /// Replaces the observed native target; the pointer that is passed in stays owned by the
    /// caller.
    /// </summary>
    public void reset(OpaqueBlock018* ptr)
    {
        Module1.aidi(pPtr, ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            atsr();
        }
        else
        {
            atsq();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
