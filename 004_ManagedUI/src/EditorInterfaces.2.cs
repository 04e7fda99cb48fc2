/*
 * Wraps native slots in disposable managed handles. Two of them expose the pointer stored in their
 * slot, and each can hand its slot to a Module1 reset helper or release it on dispose or
 * finalisation. Every pointer read and native call is followed by GC.KeepAlive(this), so the
 * wrapper cannot be collected and its slot released while the call still uses it. Dispose() takes
 * the ReleaseOnDispose path and then suppresses finalisation, so a disposed handle is not also
 * finalised.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeGeometryTypeHandle2 : IDisposable
{
    /// <summary>
    /// Points at a slot whose first pointer-sized field holds the interface pointer; the readers
    /// return that field, not pPtr itself.
    /// </summary>
    private unsafe NativeSpanHarbor* pPtr;
    public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* GetPointer()
    {
        // pPtr is reinterpreted as a pointer to a pointer, so this loads the value stored in the
        // slot rather than the slot's address.
        ISurfaceFlatBoundaryManager.IEditableGeometryType* result = *(ISurfaceFlatBoundaryManager.IEditableGeometryType**)pPtr;
        // Keeps this wrapper reachable until the load is done, so finalisation cannot release the
        // slot between reading pPtr and dereferencing it.
        GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* op_MemberSelection()
    {
        // Same load as GetPointer.
        ISurfaceFlatBoundaryManager.IEditableGeometryType* result = *(ISurfaceFlatBoundaryManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Passes the slot to Module1.ResetNativeGeometryTypeHandle2.
        global::Module1.ResetNativeGeometryTypeHandle2(pPtr);
        // Holds the wrapper until the native reset returns.
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // ReleaseOnDispose is used when disposing and ReleaseOnFinalize from the finaliser.
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }
    /// <summary>
    /// ReleaseOnDispose runs first; SuppressFinalize then stops the runtime from finalising this
    /// already released handle.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class NativeGeometryTypeObserver : IDisposable
{

    /// <summary>
    /// Holds the observer slot; this wrapper offers no pointer reader, only reset and release.
    /// </summary>
    private unsafe NativeBlock0422* pPtr;
    public unsafe void reset()
    {
        // Passes the held observer to Module1.ResetNativeGeometryTypeObserver.
        global::Module1.ResetNativeGeometryTypeObserver(pPtr);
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
public sealed partial class NativeValueListHandle : IDisposable
{
    private unsafe NativeRecord070* pPtr;
    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall46* op_MemberSelection()
    {
        // Returns the pointer stored in the slot, read the same way as in
        // NativeGeometryTypeHandle2.
        ManagedUI.Interop.NativeBlockSmall46* result = *(ManagedUI.Interop.NativeBlockSmall46**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Passes the slot to Module1.ResetNativeValueListHandle.
        global::Module1.ResetNativeValueListHandle(pPtr);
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
