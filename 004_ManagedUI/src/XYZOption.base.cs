/*
 * Owns a pointer to a native block whose first pointer-sized field holds an ISurfaceEditUVManager
 * pointer. GetUVManager and the member-selection operator read that field, and reset passes the
 * block to Module1.ResetUVManager. Dispose chooses managed or unmanaged cleanup.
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

public sealed partial class NativeUVManagerHandle: IDisposable
{
    private unsafe NativeCellQuartz* pPtr;
    public unsafe ISurfaceEditUVManager* GetUVManager()
    {
        // Treats pPtr as a pointer to a pointer, so pPtr must be non-null before either accessor
        // runs.
        ISurfaceEditUVManager* RetVal = *(ISurfaceEditUVManager**)this.pPtr;
        GC.KeepAlive(this);
        return RetVal;
    }
    [SpecialName]
    public unsafe ISurfaceEditUVManager* op_MemberSelection()
    {
        // Returns the same value as GetUVManager, under the member-selection operator name.
        ISurfaceEditUVManager* RetVal = *(ISurfaceEditUVManager**)this.pPtr;
        GC.KeepAlive(this);
        return RetVal;
    }
    public unsafe void reset()
    {
        // Keeps the handle reachable until the native reset call has returned.
        Module1.ResetUVManager(this.pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Managed and unmanaged cleanup are exclusive branches, so only one runs per call.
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
