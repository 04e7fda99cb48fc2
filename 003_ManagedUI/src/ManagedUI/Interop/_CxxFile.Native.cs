using System;
using NativeLayouts;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
	partial class NativeSilhouetteHandle
	{
		/// <summary>
		/// Holds the host's manager: a new block whose first field is the manager pointer.
		/// </summary>
		public unsafe NativeSilhouetteHandle(IWireframeSilhouetteBoundaryManager* manager)
		{
			pPtr = (NativeRecord38*)Module1.@new((ulong)sizeof(IWireframeSilhouetteBoundaryManager*));
			*(IWireframeSilhouetteBoundaryManager**)pPtr = manager;
		}

		/// <summary>
		/// The explicit dispose and the finalizer path release alike: free the block (the host
		/// object it refers to stays the host's).
		/// </summary>
		private unsafe void DestroyUnowned_IWireframeSilhouetteBoundaryManager_shared_ptr()
		{
			Module1.DeleteBlock(pPtr);
			pPtr = null;
		}

		private unsafe void Destroy_IWireframeSilhouetteBoundaryManager_shared_ptr()
		{
			Module1.DeleteBlock(pPtr);
			pPtr = null;
		}
	}

	partial class NativeObserverHandle
	{
		/// <summary>
		/// Owns the given observer: a new block whose first field is the observer pointer.
		/// </summary>
		public unsafe NativeObserverHandle(NativeObserverPointer* ptr)
		{
			pPtr = (Block16Part80*)Module1.@new((ulong)sizeof(void*));
			*(void**)pPtr = null;
			reset(ptr);
		}

		/// <summary>
		/// The explicit dispose and the finalizer path release alike: destroy the observer the block
		/// owns, then free the block.
		/// </summary>
		private unsafe void DestroyUnowned_WireframeSilhouetteBoundaryManagerObserverMediator_shared_ptr()
		{
			Module1.DeleteObserverBlock(pPtr);
			pPtr = null;
		}

		private unsafe void Destroy_WireframeSilhouetteBoundaryManagerObserverMediator_shared_ptr()
		{
			Module1.DeleteObserverBlock(pPtr);
			pPtr = null;
		}
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSilhouetteBoundaryManagerPointer(global::NativeLayouts.NativeRecord38* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetObserverMediatorPointer(global::NativeLayouts.Block16Part80* slot, ManagedUI.Interop.NativeObserverPointer* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
