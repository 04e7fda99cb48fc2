using System;
using System.Runtime.InteropServices;
using NativeLayouts;

/// <summary>
/// The native side that the handles of this part stand on. A handle's block holds, in its first
/// eight bytes, the pointer it hands out: a host manager or editable value (the host owns it, so
/// releasing it clears the pointer), or one of ManagedUI's own observers (ManagedObserver, which
/// the block owns: releasing it detaches it, frees its GCHandle and frees its memory). Blocks and
/// observers live in NativeMemory (Module1.@new).
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Detaches an observer from the model it observes, if it is attached; the observer stays.
	/// </summary>
	internal static unsafe void DetachObserver(void* observer)
	{
		ManagedObserver* p = (ManagedObserver*)observer;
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
		ManagedObserver* p = (ManagedObserver*)observer;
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
	/// Stores ptr in the observer slot, then destroys the observer the slot held before (unless it
	/// is ptr itself).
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
	/// Releases the host object a slot refers to: the host owns it, so the slot is cleared.
	/// </summary>
	internal static unsafe void ClearSlot(void* slot)
	{
		*(void**)slot = null;
	}

	/// <summary>
	/// Frees a handle block whose first field refers to a host object. Null is ignored.
	/// </summary>
	internal static unsafe void DeleteBlock(void* block)
	{
		NativeMemory.Free(block);
	}

	/// <summary>
	/// Frees a handle block whose first field owns an observer, destroying the observer first.
	/// Null is ignored.
	/// </summary>
	internal static unsafe void DeleteObserverBlock(void* block)
	{
		if (block == null)
		{
			return;
		}
		DeleteObserver(*(void**)block);
		NativeMemory.Free(block);
	}
}
