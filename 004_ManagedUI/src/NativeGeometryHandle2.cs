/*
 * Owns a pointer to a native block whose first field is an IEditableGeometryType interface
 * pointer, and reads that pointer out on request. Disposal picks DestroyPointer on the explicit
 * path and FinalizePointer on the finalization path; reset hands the block to
 * Module1.ResetGeometryHandle.
 */
using global::System;
using global::System.Runtime;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

public sealed partial class NativeGeometryHandle2 : IDisposable
{
    private unsafe NativeInterop.NativeCellUmber* pPtr;
    
    public unsafe ISurfaceFenceManager.IEditableGeometryType* GetHandle()
    {
        ISurfaceFenceManager.IEditableGeometryType* fabricatedReturnValue_Local;
        try
        {
            // Treats pPtr as a pointer to a pointer and dereferences it once. pPtr must point at
            // readable memory. op_MemberSelection below performs the identical read.
            fabricatedReturnValue_Local = *((ISurfaceFenceManager.IEditableGeometryType**)(((long)(this.pPtr))));
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
        return fabricatedReturnValue_Local;
    }
    
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe ISurfaceFenceManager.IEditableGeometryType* op_MemberSelection()
    {
        ISurfaceFenceManager.IEditableGeometryType* fabricatedReturnValue_Local;
        try
        {
            fabricatedReturnValue_Local = *((ISurfaceFenceManager.IEditableGeometryType**)(((long)(this.pPtr))));
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
        return fabricatedReturnValue_Local;
    }
    
    public unsafe void reset()
    {
        try
        {
            // KeepAlive in the finally keeps this handle alive until the native call returns.
            Module1.ResetGeometryHandle(this.pPtr);
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Valid0)
    {
        // true means explicit disposal and uses DestroyPointer; false means the finalization path
        // and uses FinalizePointer.
        if (Valid0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }
    
    public void Dispose()
    {
        // Dispose(true) followed by SuppressFinalize ensures the FinalizePointer path is not taken
        // later for this instance.
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
