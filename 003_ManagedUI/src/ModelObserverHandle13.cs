/*
 * Holds the observer block that NativeEntityViewModel builds from Module1.ObserveModel. reset
 * passes the held pointer and a new one to Module1; Dispose(true) chooses ReleaseOnDispose and
 * Dispose(false) chooses ReleaseOnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class ModelObserverHandle13 : IDisposable
{
    private unsafe Block16Part53* pPtr;

    public unsafe void reset(OpaqueBlock125* ptr)
    {
        Module1.ResetModelObserverHandle13(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
