/*
 * Allocates and owns a 16-byte native block built around a NativeWrapping pointer. It returns the
 * pointer stored in the block through GetWrapped and releases the block through reset or Dispose.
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

public sealed partial class WrappingHandle : System.IDisposable {
    private unsafe NativeInterop.Blob16J* pPtr;
    public unsafe WrappingHandle(NativeInterop.NativeWrapping* wrapping) {
        NativeInterop.Blob16J* _temp_retval;
        NativeInterop.Blob16J* _temp_memory;
        _temp_memory = ((NativeInterop.Blob16J*)(Module1.@new(16ul)));
        bool _ReleaseMemory_retval = false;
        try {
            if ((_temp_memory != null)) {
                _temp_retval = Module1.ConstructWrapping(_temp_memory, wrapping);
                _ReleaseMemory_retval = true;
            }
            else {
                _temp_retval = null;
                _ReleaseMemory_retval = true;
            }
        }
        finally {
            if ((_ReleaseMemory_retval == false)) {
                Module1.delete(_temp_memory, 16ul);
            }
        }
        this.pPtr = _temp_retval;
    }
    public unsafe NativeInterop.NativeWrapping* GetWrapped() {
        // Returns the pointer stored in the block's first slot; this needs pPtr to be non-null,
        // which it is not after a failed allocation.
        NativeInterop.NativeWrapping* _temp_retval = *((NativeInterop.NativeWrapping**)(this.pPtr));
        System.GC.KeepAlive(this);
        return _temp_retval;
    }
    public unsafe void reset() {
        Module1.ResetWrapping(this.pPtr);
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
