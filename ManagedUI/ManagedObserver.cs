using System;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// ManagedUI's own native observer, as the handles of every part hold it (the OpaqueBlock,
    /// *ObserverImpl, *Callbacks and observer-block types their reset and op_MemberSelection take
    /// have this layout). The host calls Observer.ModelChanged; Model is the observable model it is
    /// attached to, or null; Owner is the GCHandle to the view model it reports to, or 0. It lives
    /// in native memory (Module1.NewObserver) until Module1.DeleteObserver.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ManagedObserver
    {
        public IModelObserver Observer;
        public IObservableModel* Model;
        public long Owner;
    }
}

/// <summary>
/// The native side the handles stand on. A handle's block holds, in its first eight bytes, the
/// pointer it hands out: a host manager or editable value (the host owns it, so releasing it
/// clears the pointer), or one of ManagedUI's own observers (ManagedObserver, which the block
/// owns: releasing it detaches it, frees its GCHandle and frees its memory). Blocks and observers
/// live in native memory (Module1.@new).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Detaches an observer from the model it observes, if it is attached; the observer stays.
    /// A null observer is ignored.
    /// </summary>
    internal static unsafe void DetachObserver(void* observer)
    {
        NativeLayouts.ManagedObserver* p = (NativeLayouts.ManagedObserver*)observer;
        if (p != null && p->Model != null)
        {
            p->Model->DetachObserver(&p->Observer);
            p->Model = null;
        }
    }

    /// <summary>
    /// Destroys an observer in place: detaches it and frees the GCHandle to its view model. Its
    /// memory stays.
    /// </summary>
    internal static unsafe void DestroyObserver(void* observer)
    {
        NativeLayouts.ManagedObserver* p = (NativeLayouts.ManagedObserver*)observer;
        if (p == null)
        {
            return;
        }
        DetachObserver(p);
        if (p->Owner != 0L)
        {
            GCHandle.FromIntPtr((IntPtr)p->Owner).Free();
            p->Owner = 0L;
        }
    }

    /// <summary>
    /// Deletes an observer: destroys it, then frees its memory. A null observer is ignored.
    /// </summary>
    internal static unsafe void DeleteObserver(void* observer)
    {
        DestroyObserver(observer);
        NativeMemory.Free(observer);
    }

    /// <summary>
    /// Stores ptr in the observer slot, then deletes the observer the slot held before (unless it
    /// is ptr itself). With null it releases the slot's observer and clears the slot.
    /// </summary>
    internal static unsafe void ResetObserverSlot(void* slot, void* ptr)
    {
        void* old = *(void**)slot;
        *(void**)slot = ptr;
        if (old != null && old != ptr)
        {
            DeleteObserver(old);
        }
    }

    /// <summary>
    /// Releases the host object a slot refers to: the host owns it, so the slot is cleared. The
    /// null slot of a released handle is ignored.
    /// </summary>
    internal static unsafe void ClearSlot(void* slot)
    {
        if (slot != null)
        {
            *(void**)slot = null;
        }
    }

    /// <summary>
    /// Frees a handle block whose first field refers to a host object. Null is ignored.
    /// </summary>
    internal static unsafe void DeleteBlock(void* block)
    {
        NativeMemory.Free(block);
    }

    /// <summary>
    /// Frees a handle block whose first field owns an observer, deleting the observer first.
    /// Null is ignored.
    /// </summary>
    internal static unsafe void DeleteObserverBlock(void* block)
    {
        if (block == null)
        {
            return;
        }
        ResetObserverSlot(block, null);
        NativeMemory.Free(block);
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
}
