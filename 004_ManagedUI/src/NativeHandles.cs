/*
 * Sealed handle classes that each hold a raw pointer to a native block owning a shared pointer to
 * one native object. The objects are the cross hatch manager, the leader manager, their model
 * observers, a collection observer and the proxy wrapping function. Accessors such as GetManager
 * read the first pointer-sized field of that block, and reset passes the block to a Module1
 * routine; neither changes pPtr. Dispose(bool) sends the explicit path to DisposeCore and the
 * finalizer path to FinalizeCore. Each view model base keeps one manager handle and one observer
 * handle, and the hatch pattern collection keeps a wrapping handle and a collection observer
 * handle.
 */
using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using NativeInterop;

/// <summary>Owns the native shared pointer to the drafting cross hatch manager.</summary>
public sealed partial class DraftingCrossHatchHandle : IDisposable
{
    /// <summary>
    /// Points at the native block; the manager pointer is stored at its start.
    /// </summary>
    private unsafe OpaqueBlock31* pPtr;

    public unsafe IDraftingCrossHatchManager* GetManager()
    {
        // Dereferences pPtr as a pointer to a pointer, so the result is whatever the block holds
        // at offset zero. KeepAlive keeps this handle alive until after that read.
        IDraftingCrossHatchManager* manager = *(IDraftingCrossHatchManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe IDraftingCrossHatchManager* op_MemberSelection()
    {
        // Same read as GetManager, offered as a second entry point.
        IDraftingCrossHatchManager* manager = *(IDraftingCrossHatchManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        // Module1 resets the native pointer inside the block. pPtr still points at the same block
        // afterwards, so GetManager keeps reading from it.
        Module1.ResetCrossHatchManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose goes to DisposeCore; a call with disposing false gets only
        // FinalizeCore.
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        // SuppressFinalize after Dispose(true) keeps the runtime from finalizing this handle after
        // the explicit teardown.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Owns the native shared pointer to the cross hatch model observer.</summary>
public sealed partial class NativeObserverHandle11 : IDisposable
{
    /// <summary>
    /// Block for the cross hatch model observer; this handle offers reset and disposal but no
    /// accessor.
    /// </summary>
    private unsafe NativeRecord106* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Owns the native shared pointer to the proxy wrapping function.</summary>
public sealed partial class WrappingHandle2 : IDisposable
{
    /// <summary>
    /// Points at the 16-byte block that the constructor allocates and fills.
    /// </summary>
    private unsafe Blob16K* pPtr;

    public unsafe WrappingFunction* GetTarget()
    {
        // Reads the wrapping function pointer stored at the start of the block.
        WrappingFunction* target = *(WrappingFunction**)pPtr;
        GC.KeepAlive(this);
        return target;
    }

    public unsafe void reset()
    {
        Module1.ResetWrappingPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe WrappingHandle2(WrappingFunction* target)
    {
        // Allocates 16 bytes through Module1. The constructed flag records whether the code below
        // got through without an exception.
        Blob16K* memory = (Blob16K*)Module1.@new(16ul);
        bool constructed = false;
        Blob16K* pointer;
        try
        {
            // A null allocation skips construction and leaves pPtr null.
            if(memory != null)
            {
                pointer = Module1.ConstructWrappingPointer(memory, target);
            }
            else
            {
                pointer = null;
            }
            constructed = true;
        }
        finally
        {
            // Frees the 16 bytes only when construction threw; on success the block is kept and
            // becomes pPtr.
            if(!constructed)
            {
                Module1.delete((void*)memory, 16ul);
            }
        }
        // Set after the try, so a construction that throws leaves pPtr unassigned by this
        // constructor.
        pPtr = pointer;
    }
}

/// <summary>Owns the native shared pointer to a collection observer.</summary>
public sealed partial class CollectionObserverHandle5 : IDisposable
{
    private unsafe NativeRecord026* pPtr;

    public unsafe NativeBlockSmall02* GetObserver()
    {
        // Reads the observer pointer at the block's start. HatchPatternReferenceCollection tests
        // it for null before raising collection changes.
        NativeBlockSmall02* observer = *(NativeBlockSmall02**)pPtr;
        GC.KeepAlive(this);
        return observer;
    }

    public unsafe NativeBlockSmall02* op_MemberSelection()
    {
        NativeBlockSmall02* observer = *(NativeBlockSmall02**)pPtr;
        GC.KeepAlive(this);
        return observer;
    }

    public unsafe void reset()
    {
        Module1.ResetCollectionObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Owns the native shared pointer to the drafting leader manager.</summary>
public sealed partial class DraftingLeaderHandle : IDisposable
{
    private unsafe OpaqueBlock33* pPtr;

    public unsafe IDraftingLeaderManager* GetManager()
    {
        // Leader counterpart of the cross hatch read: the manager pointer is the first field of
        // the block.
        IDraftingLeaderManager* manager = *(IDraftingLeaderManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe IDraftingLeaderManager* op_MemberSelection()
    {
        IDraftingLeaderManager* manager = *(IDraftingLeaderManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        Module1.ResetLeaderManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Owns the native shared pointer to the leader model observer.</summary>
public sealed partial class LeaderObserverHandle : IDisposable
{
    /// <summary>
    /// Block for the leader model observer; like the cross hatch observer handle, it offers only
    /// reset and disposal.
    /// </summary>
    private unsafe NativeRecord108* pPtr;

    public unsafe void reset()
    {
        Module1.ResetLeaderObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if(disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
