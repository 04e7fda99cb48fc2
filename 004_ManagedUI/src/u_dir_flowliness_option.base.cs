/*
 * Owns a pointer to a native observer block. reset hands that block to Module1.ResetUVObserver,
 * and Dispose chooses managed or unmanaged cleanup; the public Dispose also suppresses
 * finalization.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows;

using ManagedUI.Interop;
using MCCoreBase.Interop;
using MCCoreBase.ViewModels;
using ZENVEVEL.ViewModels;

public sealed partial class NativeUVObserverHandle: IDisposable
{
    private unsafe NativeBlock025* pPtr;
    
    public unsafe void reset()
    {
        Module1.ResetUVObserver(this.pPtr);
        // Keeps the handle reachable until the native reset returns.
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only one branch runs: true runs DisposeManaged and false runs DisposeUnmanaged.
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.DisposeUnmanaged();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
