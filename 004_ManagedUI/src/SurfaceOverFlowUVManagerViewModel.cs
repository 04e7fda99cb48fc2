/*
 * Three sealed IDisposable wrappers, each holding a raw pointer to a native block. Their accessors
 * read the pointer stored at the very start of that block, and reset hands the block to a matching
 * Module1 reset function. An explicit Dispose calls DestroyNative and then suppresses
 * finalization, while the finalizer alone calls FinalizeNative. As a result, exactly one of the
 * two release paths runs for an instance disposed without error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle5 : global::System.IDisposable
{
    /// <summary>
    /// Points at a native block whose first field is itself the model pointer that the accessors
    /// return.
    /// </summary>
    private unsafe global::NativeInterop.NativeSpanPebble* pPtr;

    public unsafe global::ISurfaceOverflowUVManager.IEditableGeometryType* GetModelPointer()
    {
        // Two dereferences: pPtr is reinterpreted as a pointer to a pointer, and the stored model
        // pointer is read out of it. This is the same read as op_MemberSelection.
        var result = *(global::ISurfaceOverflowUVManager.IEditableGeometryType**)this.pPtr;
        global::System.GC.KeepAlive(this);
        return result;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe global::ISurfaceOverflowUVManager.IEditableGeometryType* op_MemberSelection()
    {
        // The same read as GetModelPointer; the view model passes this result to
        // DetachEditableGeometryTypeValueObserver.
        var result = *(global::ISurfaceOverflowUVManager.IEditableGeometryType**)this.pPtr;
        global::System.GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Passes the native block to ResetNativeModelHandle5. The handle object itself stays usable.
        global::Module1.ResetNativeModelHandle5(this.pPtr);
        global::System.GC.KeepAlive(this);
    }

    ~NativeModelHandle5()
    {
        // The finalizer takes the false path, so only FinalizeNative runs here.
        this.Dispose(false);
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls DestroyNative; the finalizer path calls FinalizeNative instead.
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        // Skipped if Dispose(true) throws, in which case the finalizer can still run
        // FinalizeNative later.
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeModelObserver2 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock050* pPtr;

    public unsafe void reset()
    {
        // Hands the native block to ResetNativeModelObserver2; KeepAlive then holds the wrapper
        // reachable until the native call has returned.
        global::Module1.ResetNativeModelObserver2(this.pPtr);
        global::System.GC.KeepAlive(this);
    }

    ~NativeModelObserver2()
    {
        this.Dispose(false);
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeValuesObserver : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeRecord074* pPtr;

    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe global::ManagedUI.Interop.NativeBlockSmall50* op_MemberSelection()
    {
        // Reads the first pointer in the native record, typed as NativeBlockSmall50*.
        var result = *(global::ManagedUI.Interop.NativeBlockSmall50**)this.pPtr;
        global::System.GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // pvt_do_Dispose calls this after detaching the observer returned by op_MemberSelection.
        global::Module1.ResetNativeValuesObserver(this.pPtr);
        global::System.GC.KeepAlive(this);
    }

    ~NativeValuesObserver()
    {
        this.Dispose(false);
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Same split as the other wrappers: DestroyNative on explicit dispose, FinalizeNative from
        // the finalizer.
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    /// <summary>
    /// Releases the native pointer of this instance.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
