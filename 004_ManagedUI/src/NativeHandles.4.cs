/*
 * Wraps native pointers in sealed managed handle classes, one class per kind of native object.
 * Each keeps a raw pointer pPtr to a native block. Where pointer accessors exist, they read the
 * address stored at the start of that block. reset passes pPtr to a matching Module1 routine, and
 * Dispose(bool) picks DestroyHandle for explicit disposal and FinalizeHandle otherwise.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle14 : IDisposable
{
    private unsafe NativeRecord009* pPtr;

    public unsafe IWireframeRectangleManager* GetNativePointer()
    {
        // pPtr is read as a pointer to a pointer: if the first pointer-sized slot of the block
        // holds address A, this returns A. pPtr must be non-null and point to a block whose first
        // slot has been set.
        return *(IWireframeRectangleManager**)pPtr;
    }

    public unsafe IWireframeRectangleManager* op_MemberSelection()
    {
        // Returns the same address as GetNativePointer, read the same way.
        return *(IWireframeRectangleManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeModelPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose(true) takes the DestroyHandle path, and Dispose(false) takes FinalizeHandle, so
        // the caller's flag alone decides which cleanup runs.
        if (disposing)
            DestroyHandle();
        else
            FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(true);
        // GC.SuppressFinalize runs after DestroyHandle has finished, removing this object from
        // finalization.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeObserverHandle8 : IDisposable
{
    private unsafe NativeBlock1253* pPtr;

    public unsafe void reset()
    {
        // This observer handle exposes only reset and disposal, with no accessor for the pointer
        // it holds.
        Module1.ResetModelObserverPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyHandle();
        else
            FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class EditableGeometryTypeHandle : IDisposable
{
    private unsafe NativeRecord008* pPtr;

    public unsafe IWireframeRectangleManager.IEditableGeometryType* GetNativePointer()
    {
        // Uses the same pointer-to-pointer read as NativeModelHandle14, returning the editable
        // geometry-type interface pointer from the block's first slot.
        return *(IWireframeRectangleManager.IEditableGeometryType**)pPtr;
    }

    public unsafe IWireframeRectangleManager.IEditableGeometryType* op_MemberSelection()
    {
        return *(IWireframeRectangleManager.IEditableGeometryType**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetEditableGeometryTypePointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyHandle();
        else
            FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class EditableGeometryTypeObserverHandle : IDisposable
{
    private unsafe NativeBlock1244* pPtr;

    public unsafe void reset()
    {
        // The block pointer is handed unchanged to Module1, and this class itself does not touch
        // pPtr.
        Module1.ResetEditableGeometryTypeObserverPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DestroyHandle();
        else
            FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class ValueObserverHandle3 : IDisposable
{
    private unsafe NativeRecord097* pPtr;

    public unsafe ManagedUI.Interop.NativeBlockSmall73* op_MemberSelection()
    {
        // ReleaseValueObservers passes this address to Module1.DetachValueObserver before it calls
        // reset on the same handle.
        return *(ManagedUI.Interop.NativeBlockSmall73**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetValueObserverPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The disposing flag alone decides between DestroyHandle and FinalizeHandle, matching the
        // other handle classes in this file.
        if (disposing)
            DestroyHandle();
        else
            FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
