/*
 * Wraps a native record pointer for the interop model. op_MemberSelection reads the
 * NativeBlockSmall33 pointer stored in the record's first slot, reset forwards to
 * Module1.ResetInteropModel, and public Dispose runs the managed-state path and then suppresses
 * finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed unsafe partial class InteropModelHandle : IDisposable
{
    private NativeRecord057* pPtr;

    public NativeBlockSmall33* op_MemberSelection()
    {
        NativeBlockSmall33* model = *(NativeBlockSmall33**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public void reset()
    {
        Module1.ResetInteropModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DisposeManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
