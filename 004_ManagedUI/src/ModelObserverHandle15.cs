/*
 * Owns a pointer to a native model-observer record. reset passes the record to
 * Module1.ResetModelObserver, and Dispose sends explicit disposal to ReleasePointer and the other
 * path to FinalizePointer. NativeBoundingBoxViewModelBase disposes it after ReleaseNativeModel.
 */
using ManagedUI;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;

public sealed partial class ModelObserverHandle15 : System.IDisposable {
    private unsafe NativeInterop.NativeRecord100* pPtr;
    public unsafe void reset() {
        Module1.ResetModelObserver(this.pPtr);
        // Keeps this object reachable until the native reset returns, so it cannot be finalized in
        // the middle of the call.
        System.GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.ReleasePointer();
        }
        else {
            this.FinalizePointer();
        }
    }
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
