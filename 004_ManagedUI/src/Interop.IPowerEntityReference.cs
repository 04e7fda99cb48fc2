/*
 * Wraps a pointer to a native block so managed code can reset or release it. reset hands the
 * pointer to a native helper. Disposal picks one of two release paths, depending on whether it
 * comes from Dispose or from finalization.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Markup;
using ZENVEVEL.ViewModels;
using NativeInterop;

public sealed partial class NativeTangencyHandle : IDisposable
{
    private unsafe NativeBlock0532* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeTangencyHandle(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1 /*System.Boolean*/)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
            return;
        }
        // Reached only when disposing is false, so the finalize path never runs after the dispose
        // path in the same call.
        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
