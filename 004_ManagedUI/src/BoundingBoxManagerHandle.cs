/*
 * Owns a pointer to a native block whose first slot holds an IBoundingBoxManager pointer, and
 * gives that pointer to managed callers. GetHandle and op_MemberSelection read the same slot.
 * reset passes the block to Module1.ResetBoundingBoxManager. Dispose calls ReleasePointer when it
 * is called explicitly and FinalizePointer otherwise.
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

public sealed partial class BoundingBoxManagerHandle : System.IDisposable {
    private unsafe NativeInterop.OpaqueBlock23* pPtr;
    public unsafe IBoundingBoxManager* GetHandle() {
        // Treats pPtr as a pointer to a pointer and reads its first slot, so pPtr must be
        // non-null.
        IBoundingBoxManager* _temp_retval = *((IBoundingBoxManager**)(this.pPtr));
        // Keeps this object reachable until the read is done, so it cannot be collected and
        // finalized while pPtr is still in use.
        System.GC.KeepAlive(this);
        return _temp_retval;
    }
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe IBoundingBoxManager* op_MemberSelection() {
        IBoundingBoxManager* _obj = *((IBoundingBoxManager**)(this.pPtr));
        IBoundingBoxManager* _temp_retval = _obj;
        System.GC.KeepAlive(this);
        return _temp_retval;
    }
    public unsafe void reset() {
        Module1.ResetBoundingBoxManager(this.pPtr);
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
        // Tells the runtime to skip this object's finalizer, because the explicit release has
        // already run.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
