using System;
using System.Runtime.InteropServices;
using NativeInterop;

/// <summary>
/// The native side that the handles of this part stand on. A handle's block (from Module1.@new)
/// holds, in its first eight bytes, the pointer the handle hands out: either a host manager or
/// editable value, which the host owns (releasing it only clears the pointer), or one of
/// ManagedUI's own observers (ObserverBlock), which the block owns (releasing it detaches it,
/// frees its GCHandle and frees its memory), or a wrapped object the block owns outright.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Detaches an observer from the model it observes, if it is attached; the observer stays.
    /// A null observer is ignored.
    /// </summary>
    internal static unsafe void DetachNativeObserver(void* observer)
    {
        ObserverBlock* p = (ObserverBlock*)observer;
        if (p != null && p->Model != null)
        {
            p->Model->DetachObserver(&p->Observer);
            p->Model = null;
        }
    }

    /// <summary>
    /// Destroys an observer in place: detaches it and frees its GCHandle to the view model. Its
    /// memory stays, so a later delete finds nothing left to release but the memory.
    /// </summary>
    internal static unsafe void DestroyNativeObserver(void* observer)
    {
        ObserverBlock* p = (ObserverBlock*)observer;
        if (p == null)
        {
            return;
        }
        DetachNativeObserver(p);
        if (p->Owner != 0L)
        {
            GCHandle.FromIntPtr((IntPtr)p->Owner).Free();
            p->Owner = 0L;
        }
    }

    /// <summary>
    /// Deletes an observer: destroys it, then frees its memory. A null observer is ignored.
    /// </summary>
    internal static unsafe void DeleteNativeObserver(void* observer)
    {
        DestroyNativeObserver(observer);
        NativeMemory.Free(observer);
    }

    /// <summary>
    /// Deletes the observer a block holds and clears the block's pointer.
    /// </summary>
    internal static unsafe void ResetObserverCell(void* cell)
    {
        void* observer = *(void**)cell;
        *(void**)cell = null;
        DeleteNativeObserver(observer);
    }

    /// <summary>
    /// Lets go of the host object a block points to: the host owns it, so only the pointer is
    /// cleared.
    /// </summary>
    internal static unsafe void ClearCell(void* cell)
    {
        *(void**)cell = null;
    }

    /// <summary>
    /// Frees the wrapped object a block owns and clears the block's pointer.
    /// </summary>
    internal static unsafe void ResetOwnedCell(void* cell)
    {
        void* target = *(void**)cell;
        *(void**)cell = null;
        NativeMemory.Free(target);
    }

    /// <summary>
    /// Frees a block whose pointer refers to a host object. A null block is ignored.
    /// </summary>
    internal static unsafe void FreeCell(void* cell)
    {
        NativeMemory.Free(cell);
    }

    /// <summary>
    /// Frees a block that owns an observer, deleting the observer first. A null block is ignored.
    /// </summary>
    internal static unsafe void FreeObserverCell(void* cell)
    {
        if (cell == null)
        {
            return;
        }
        ResetObserverCell(cell);
        NativeMemory.Free(cell);
    }

    /// <summary>
    /// Frees a block that owns a wrapped object, freeing the object first. A null block is ignored.
    /// </summary>
    internal static unsafe void FreeOwnedCell(void* cell)
    {
        if (cell == null)
        {
            return;
        }
        ResetOwnedCell(cell);
        NativeMemory.Free(cell);
    }

    /// <summary>
    /// Builds the shared pointer a 16-byte wrapping block holds: the owned target in the first
    /// eight bytes, the second eight (its count) cleared. Returns the block.
    /// </summary>
    internal static unsafe void* ConstructOwnedCell(void* memory, void* target)
    {
        ((void**)memory)[0] = target;
        ((void**)memory)[1] = null;
        return memory;
    }

    /// <summary>
    /// Reads the value that a standard- or recent-values collection hands to AddCollectionValue
    /// and RemoveCollectionValue: spValue is the item's smart pointer, whose first eight bytes
    /// point at the item, an enumeration value stored as a 32-bit integer.
    /// </summary>
    internal static unsafe int ReadCollectionValue(void* spValue)
    {
        return **(int**)spValue;
    }

    // The view models' destructors hand each values observer to one of these before resetting its
    // handle: the Detach, Deregister and Remove forms detach it from the collection it observes,
    // the Release and Destroy forms also free its GCHandle; the handle's reset then deletes it.
    internal static unsafe void DeregisterObserverProxy(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DestroyCollectionObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }

    internal static unsafe void DetachHorizontalValueObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachOriginalEntityValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachSelectionTypeValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachTangentCollectionObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachValueListObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachValueObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachValuesObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void DetachVerticalValueObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void ReleaseDirectionValuesObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }

    internal static unsafe void ReleaseObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }

    internal static unsafe void ReleaseOriginalSurfaceValuesObserver(void* observer)
    {
        DestroyNativeObserver(observer);
    }

    internal static unsafe void RemoveObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void RemovePropertyObserver(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void appt(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void apxb(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void aqia(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void asde(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void asdl(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void avmx(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void axam(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void axjz(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bbzq(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bbzx(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void berr(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bhcc(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void biwh(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bkdo(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bkko(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bkkv(void* observer)
    {
        DetachNativeObserver(observer);
    }

    internal static unsafe void bkzt(void* observer)
    {
        DetachNativeObserver(observer);
    }
}
