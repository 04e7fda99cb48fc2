/*
 * Declares sealed handle classes, each wrapping a single native pointer, pPtr, for use by the view
 * model classes. Model handles return the interface pointer stored at pPtr through both
 * GetNativeModel and op_MemberSelection, which read the same slot. The observer handles offer
 * reset and disposal, and ValueObserverHandle2 also exposes its stored pointer. Every reset
 * forwards pPtr to Module1.Reset. Dispose(true) calls DestroyPointer, while Dispose(false) calls
 * FinalizePointer.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle4 : global::System.IDisposable
{
    /// <summary>
    /// Points at a slot that holds the interface pointer. It must be valid before GetNativeModel or
    /// op_MemberSelection is called, because neither method checks it for null.
    /// </summary>
    private unsafe global::NativeInterop.NativeSpanGarnet* pPtr;

    public unsafe global::ISurfaceFilletToSurfacesManager* GetNativeModel()
    {
        // Reinterprets pPtr as a pointer to a pointer and reads it: if the slot holds address X,
        // the result is X, and no copy of the target is made.
        return *(global::ISurfaceFilletToSurfacesManager**)pPtr;
    }

    public unsafe global::ISurfaceFilletToSurfacesManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, so both return the same value for the same handle state.
        return *(global::ISurfaceFilletToSurfacesManager**)pPtr;
    }

    public unsafe void reset()
    {
        // Passes the slot pointer itself, not the interface pointer stored in it.
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        // Dispose() always takes the DestroyPointer path; FinalizePointer is reached only by a
        // direct call with false.
        Dispose(true);
        // Called after DestroyPointer returns; if DestroyPointer throws, finalization is not
        // suppressed.
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeObserverHandle4 : global::System.IDisposable
{
    /// <summary>
    /// Observer handle with no accessor for its pointer; callers can only reset or dispose it.
    /// </summary>
    private unsafe global::NativeInterop.NativeBlock041* pPtr;

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class OriginalSurfaceMethodHandle2 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeSpanEmber* pPtr;

    /// <summary>
    /// Same slot read as NativeModelHandle4, typed as the editable original-surface-method
    /// interface that ValidatedViewModelBase.RawNativeModel returns.
    /// </summary>
    public unsafe global::ISurfaceFilletToSurfacesManager.IEditableOriginalSurfaceMethod* GetNativeModel()
    {
        return *(global::ISurfaceFilletToSurfacesManager.IEditableOriginalSurfaceMethod**)pPtr;
    }

    public unsafe global::ISurfaceFilletToSurfacesManager.IEditableOriginalSurfaceMethod* op_MemberSelection()
    {
        return *(global::ISurfaceFilletToSurfacesManager.IEditableOriginalSurfaceMethod**)pPtr;
    }

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class ValuesObserverHandle : global::System.IDisposable
{
    /// <summary>
    /// Serves as the observer handle of ValidatedViewModelBase, which disposes it before its model
    /// handle.
    /// </summary>
    private unsafe global::NativeInterop.NativeBlock039* pPtr;

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class ValueObserverHandle2 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeRecord068* pPtr;

    /// <summary>
    /// Returns the observer pointer stored in the slot. EditableValueViewModel4 passes it to
    /// Module1.DetachObserver before calling reset.
    /// </summary>
    public unsafe global::ManagedUI.Interop.NativeBlockSmall44* op_MemberSelection()
    {
        return *(global::ManagedUI.Interop.NativeBlockSmall44**)pPtr;
    }

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class TrimSurfacesHandle : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeSpanFjord* pPtr;

    /// <summary>
    /// Typed for the editable trim-surfaces interface; otherwise it is the same slot read as in the
    /// other model handles.
    /// </summary>
    public unsafe global::ISurfaceFilletToSurfacesManager.IEditableTrimSurfacesMethod* GetNativeModel()
    {
        return *(global::ISurfaceFilletToSurfacesManager.IEditableTrimSurfacesMethod**)pPtr;
    }

    public unsafe global::ISurfaceFilletToSurfacesManager.IEditableTrimSurfacesMethod* op_MemberSelection()
    {
        return *(global::ISurfaceFilletToSurfacesManager.IEditableTrimSurfacesMethod**)pPtr;
    }

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}

public sealed partial class ModelObserverHandle4 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock040* pPtr;

    public unsafe void reset()
    {
        global::Module1.Reset(pPtr);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // As in the other handles, true takes DestroyPointer and false takes FinalizePointer.
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Last step of Dispose(), after the pointer has been destroyed.
        global::System.GC.SuppressFinalize(this);
    }
}
