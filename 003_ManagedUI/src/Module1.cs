/*
 * Links managed objects to native memory through caller-supplied 8-byte slots, and moves raw
 * pointers between such slots. For each managed type there are three methods. AllocHandle stores a
 * GCHandle in a slot, ReadHandleTarget reads the object back, and FreeHandle releases the handle
 * and zeroes the slot. For each slot the expected order is one AllocHandle, any number of reads,
 * then one FreeHandle. The other helpers write, read, swap, reinterpret or pass through pointers,
 * and the PlacementNew and DestroyIterator overloads touch no memory. The class keeps no state of
 * its own: all state lives in the memory the caller passes in.
 */
using ManagedUI.Interop;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Returns the managed object the slot keeps alive and leaves the slot unchanged. The slot must
	/// have been filled by the matching AllocHandle and not yet passed to FreeHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.LineNormalChainNativeViewModel ReadHandleTarget(NativeViewModelHandle* root)
	{
		// The first 8 bytes of the slot hold the handle value exactly as AllocHandle wrote it.
		// Reading them as a long and converting to IntPtr restores the handle's raw form.
		IntPtr target = (IntPtr)(*(long*)root);
		// Converting an IntPtr to GCHandle throws InvalidOperationException when the value is
		// zero. FreeHandle leaves a zero in the slot, so reading a freed slot fails here instead
		// of returning an object.
		GCHandle gCHandle = (GCHandle)target;
		// The cast throws InvalidCastException if the handle holds an object of an unrelated type.
		// A handle allocated for a null value yields null, which passes the cast.
		return (ManagedUI.Interop.LineNormalChainNativeViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Releases the handle held in the slot and then clears the slot. DebuggerStepThrough makes the
	/// debugger step over this body instead of into it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(NativeViewModelHandle* root)
	{
		// Recovers the handle from the slot in the same way ReadHandleTarget does.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		// The handle is freed before the slot is cleared because the zero write erases the only
		// stored copy of the handle value. After the clear, a second FreeHandle or a
		// ReadHandleTarget on this slot throws at the conversion instead of reaching a released
		// handle.
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc with no type argument makes a normal handle. It keeps value reachable for the
	/// garbage collector without pinning it, so the object may move but is not collected until
	/// FreeHandle runs. The handle is stored as a 64-bit integer, so root must point to at least 8
	/// writable bytes. Whatever the slot held before is overwritten, not freed.
	/// </summary>
	internal static unsafe NativeViewModelHandle* AllocHandle(NativeViewModelHandle* root, ManagedUI.Interop.LineNormalChainNativeViewModel value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		// Returning root lets a caller fill the slot and use its address in a single expression.
		return root;
	}

	/// <summary>
	/// Same read as the chain overload, typed as OffsetDirectionViewModelBase. An object of any
	/// type derived from it passes the cast on the last line.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.OffsetDirectionViewModelBase ReadHandleTarget(OffsetDirectionViewModelHandle* root)
	{
		// Reads the stored handle bits from the first 8 bytes of the slot.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.OffsetDirectionViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the OffsetDirection handle and zeroes its slot, in the same order and for the same
	/// reason as the chain overload.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(OffsetDirectionViewModelHandle* root)
	{
		// Recovers the handle before freeing it; a zero slot throws InvalidOperationException
		// here.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Wraps value in a new normal GCHandle and writes it to the slot. A slot that already holds a
	/// live handle should go through FreeHandle first, or that earlier handle stays allocated.
	/// </summary>
	internal static unsafe OffsetDirectionViewModelHandle* AllocHandle(OffsetDirectionViewModelHandle* root, ManagedUI.Interop.OffsetDirectionViewModelBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		// The caller gets back the same slot address it passed in.
		return root;
	}

	/// <summary>
	/// Reads the SpacingMethod object back from its slot. This fails if the slot is zero or holds
	/// an object that is not a SpacingMethodViewModelBase.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.SpacingMethodViewModelBase ReadHandleTarget(SpacingMethodViewModelHandle* root)
	{
		// The slot's first 8 bytes are taken as the handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.SpacingMethodViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Releases the SpacingMethod handle, then writes zero into the slot so the slot reads as empty
	/// afterwards.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(SpacingMethodViewModelHandle* root)
	{
		// The handle must be recovered before Free; the zero write that follows loses it.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Stores a new handle for value in the SpacingMethod slot. The object then stays reachable
	/// until FreeHandle is called on this slot.
	/// </summary>
	internal static unsafe SpacingMethodViewModelHandle* AllocHandle(SpacingMethodViewModelHandle* root, ManagedUI.Interop.SpacingMethodViewModelBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Returns its argument unchanged. No memory is read or written, so a null or dangling pointer
	/// passes straight through.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord16* ReturnArgument(NativeLayouts.NativeRecord16* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord15 pointers, with the same behaviour as the overload
	/// above.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord15* ReturnArgument(NativeLayouts.NativeRecord15* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord17 pointers.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord17* ReturnArgument(NativeLayouts.NativeRecord17* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges the pointer values stored at the two addresses. Only the pointers move; the
	/// objects they refer to are not touched. Passing the same address twice leaves its value as it
	/// was.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeLineNormalChainManager.IEditableSpacingMethod** _Left, IWireframeLineNormalChainManager.IEditableSpacingMethod** _Right)
	{
		// The left value is saved first because the next line overwrites it. For example, if the
		// left slot holds A and the right holds B, the sequence is temp = A, left = B, right = A.
		IWireframeLineNormalChainManager.IEditableSpacingMethod* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Same three-step exchange for OffsetDirection interface pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeLineNormalChainManager.IEditableOffsetDirection** _Left, IWireframeLineNormalChainManager.IEditableOffsetDirection** _Right)
	{
		IWireframeLineNormalChainManager.IEditableOffsetDirection* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Same three-step exchange for chain-manager pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeLineNormalChainManager** _Left, IWireframeLineNormalChainManager** _Right)
	{
		IWireframeLineNormalChainManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the pointer into the first 8 bytes of the slot and returns the slot. Any bytes past
	/// the first 8 are left as they were.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock099* AssignPointer(NativeLayouts.PaddingBlock099* _Ret_, IWireframeLineNormalChainManager.IEditableSpacingMethod* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Same 8-byte store for an OffsetDirection interface pointer. Null is stored as zero.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock098* AssignPointer(NativeLayouts.PaddingBlock098* _Ret_, IWireframeLineNormalChainManager.IEditableOffsetDirection* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Same 8-byte store for a chain-manager pointer.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock100* AssignPointer(NativeLayouts.PaddingBlock100* _Ret_, IWireframeLineNormalChainManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// The body is empty: the block is neither read nor changed, and nothing it refers to is
	/// released.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock1322* iterator)
	{
	}

	/// <summary>
	/// Empty body; calling it has no effect on the block.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock1312* iterator)
	{
	}

	/// <summary>
	/// Empty body; calling it has no effect on the block.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock1332* iterator)
	{
	}

	/// <summary>
	/// Returns the pointer-to-pointer unchanged without dereferencing it.
	/// </summary>
	internal static unsafe IWireframeLineNormalChainManager.IEditableSpacingMethod** ReturnArgument(IWireframeLineNormalChainManager.IEditableSpacingMethod** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the pointer-to-pointer unchanged without dereferencing it.
	/// </summary>
	internal static unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection** ReturnArgument(IWireframeLineNormalChainManager.IEditableOffsetDirection** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the pointer-to-pointer unchanged without dereferencing it.
	/// </summary>
	internal static unsafe IWireframeLineNormalChainManager** ReturnArgument(IWireframeLineNormalChainManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps the two OpaqueBlock131 pointers through a temporary. The blocks themselves are not
	/// copied.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock131** _Left, ManagedUI.Interop.OpaqueBlock131** _Right)
	{
		ManagedUI.Interop.OpaqueBlock131* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two OpaqueBlock129 pointers in the same way.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock129** _Left, ManagedUI.Interop.OpaqueBlock129** _Right)
	{
		ManagedUI.Interop.OpaqueBlock129* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two OpaqueBlock130 pointers in the same way.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock130** _Left, ManagedUI.Interop.OpaqueBlock130** _Right)
	{
		ManagedUI.Interop.OpaqueBlock130* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Stores the OpaqueBlock129 address as a 64-bit value at the start of the slot, then returns
	/// the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot129* AssignPointer(NativeLayouts.PointerSlot129* _Ret_, ManagedUI.Interop.OpaqueBlock129* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Stores the OpaqueBlock130 address at the start of the slot, then returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot130* AssignPointer(NativeLayouts.PointerSlot130* _Ret_, ManagedUI.Interop.OpaqueBlock130* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Stores the OpaqueBlock131 address at the start of the slot, then returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot131* AssignPointer(NativeLayouts.PointerSlot131* _Ret_, ManagedUI.Interop.OpaqueBlock131* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the iterator block is left as it is.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock129* iterator)
	{
	}

	/// <summary>
	/// Empty body; the iterator block is left as it is.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock130* iterator)
	{
	}

	/// <summary>
	/// Empty body; the iterator block is left as it is.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock131* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through for OpaqueBlock131 pointer-to-pointer.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock131** ReturnArgument(ManagedUI.Interop.OpaqueBlock131** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for OpaqueBlock129 pointer-to-pointer.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock129** ReturnArgument(ManagedUI.Interop.OpaqueBlock129** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for OpaqueBlock130 pointer-to-pointer.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock130** ReturnArgument(ManagedUI.Interop.OpaqueBlock130** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where unchanged. _Size and _Tag are never read; the tag's type only picks this
	/// overload. No memory is allocated or cleared, so whatever is built at the returned address
	/// lives in storage the caller supplied.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, GridPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the proxy's address as a NativeRecord19 pointer without reading or checking
	/// anything. Both pointers then refer to the same bytes.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord19* CastToIterator(IWireframeLineNormalGridManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord19*)proxy;
	}

	/// <summary>
	/// Loads the first 8 bytes at pointer and returns them typed as a grid-manager address. This is
	/// the reverse of the 8-byte store done by the AssignPointer overloads. A zero there yields a
	/// null pointer, and nothing checks what the address refers to.
	/// </summary>
	internal static unsafe IWireframeLineNormalGridManager* ReadPointerValue(NativeLayouts.NativeRecord049* pointer)
	{
		return (IWireframeLineNormalGridManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Same 8-byte load, typed as the grid manager's OffsetDirection interface pointer.
	/// </summary>
	internal static unsafe IWireframeLineNormalGridManager.IEditableOffsetDirection* ReadPointerValue(NativeLayouts.NativeRecord048* pointer)
	{
		return (IWireframeLineNormalGridManager.IEditableOffsetDirection*)(*(long*)pointer);
	}

	/// <summary>
	/// Reads the NativeModelViewModel6 object back from its handle slot. This throws on a zero slot
	/// or on an object of an unrelated type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.NativeModelViewModel6 ReadHandleTarget(NativeModelViewModelHandle* root)
	{
		// The slot's first 8 bytes are taken as the handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.NativeModelViewModel6)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot, so later reads of this slot throw instead of
	/// reaching a released handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(NativeModelViewModelHandle* root)
	{
		// The handle is recovered before Free; the zero write that follows erases it.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Pins nothing, but keeps value alive through a normal handle stored in the slot until
	/// FreeHandle runs.
	/// </summary>
	internal static unsafe NativeModelViewModelHandle* AllocHandle(NativeModelViewModelHandle* root, ManagedUI.Interop.NativeModelViewModel6 value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Reads the NativeValueViewModel object back from its handle slot. A handle allocated for null
	/// returns null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.NativeValueViewModel ReadHandleTarget(NativeValueViewModelHandle* root)
	{
		// Takes the first 8 bytes of the slot as the handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.NativeValueViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Releases the NativeValueViewModel handle, then clears the slot to zero.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(NativeValueViewModelHandle* root)
	{
		// The handle must be read out before the slot is cleared.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Stores a new normal handle for value in the slot and returns the slot address.
	/// </summary>
	internal static unsafe NativeValueViewModelHandle* AllocHandle(NativeValueViewModelHandle* root, ManagedUI.Interop.NativeValueViewModel value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord18 pointers.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord18* ReturnArgument(NativeLayouts.NativeRecord18* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord19, the type CastToIterator produces from a grid
	/// proxy.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord19* ReturnArgument(NativeLayouts.NativeRecord19* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Despite its distinct name, this performs the same three-step exchange as the SwapPointers
	/// overloads, here on grid OffsetDirection interface pointers.
	/// </summary>
	internal static unsafe void SwapPointers2(IWireframeLineNormalGridManager.IEditableOffsetDirection** _Left, IWireframeLineNormalGridManager.IEditableOffsetDirection** _Right)
	{
		IWireframeLineNormalGridManager.IEditableOffsetDirection* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Exchanges two grid-manager pointers through a temporary.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeLineNormalGridManager** _Left, IWireframeLineNormalGridManager** _Right)
	{
		IWireframeLineNormalGridManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the grid OffsetDirection pointer into the slot's first 8 bytes and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock101* AssignPointer(NativeLayouts.PaddingBlock101* _Ret_, IWireframeLineNormalGridManager.IEditableOffsetDirection* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Writes the grid-manager pointer into the slot's first 8 bytes and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock102* AssignPointer(NativeLayouts.PaddingBlock102* _Ret_, IWireframeLineNormalGridManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; no effect on the block.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0012* iterator)
	{
	}

	/// <summary>
	/// Empty body; no effect on the block.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock002* iterator)
	{
	}

	/// <summary>
	/// Separately named, but it behaves like every ReturnArgument overload and hands back its
	/// argument untouched.
	/// </summary>
	internal static unsafe IWireframeLineNormalGridManager.IEditableOffsetDirection** ReturnArgument2(IWireframeLineNormalGridManager.IEditableOffsetDirection** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for grid-manager pointer-to-pointer.
	/// </summary>
	internal static unsafe IWireframeLineNormalGridManager** ReturnArgument(IWireframeLineNormalGridManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges two OpaqueBlock133 pointers; the blocks are not touched.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock133** _Left, ManagedUI.Interop.OpaqueBlock133** _Right)
	{
		ManagedUI.Interop.OpaqueBlock133* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Exchanges two OpaqueBlock132 pointers; the blocks are not touched.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock132** _Left, ManagedUI.Interop.OpaqueBlock132** _Right)
	{
		ManagedUI.Interop.OpaqueBlock132* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Stores the OpaqueBlock132 address as 8 bytes at the start of the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot132* AssignPointer(NativeLayouts.PointerSlot132* _Ret_, ManagedUI.Interop.OpaqueBlock132* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Stores the OpaqueBlock133 address as 8 bytes at the start of the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot133* AssignPointer(NativeLayouts.PointerSlot133* _Ret_, ManagedUI.Interop.OpaqueBlock133* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is left unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock132* iterator)
	{
	}

	/// <summary>
	/// Empty body; the block is left unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock133* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock133** ReturnArgument(ManagedUI.Interop.OpaqueBlock133** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock132** ReturnArgument(ManagedUI.Interop.OpaqueBlock132** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where as given. The size and the LineNormalPointPlacement tag are ignored, and no
	/// storage is obtained.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, LineNormalPointPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the point-manager proxy address as NativeRecord20 with no memory access.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord20* CastToIterator(IWireframeLineNormalPointManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord20*)proxy;
	}

	/// <summary>
	/// Reads an 8-byte address from pointer and returns it as a point-manager pointer. This is
	/// unchecked, and zero gives null.
	/// </summary>
	internal static unsafe IWireframeLineNormalPointManager* ReadPointerValue(NativeLayouts.NativeRecord050* pointer)
	{
		return (IWireframeLineNormalPointManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Returns the point-manager object held by the slot's handle. This throws if the slot was
	/// freed or never filled.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.WireframeLineNormalPointManagerBase ReadHandleTarget(LineNormalPointManagerHandle* root)
	{
		// The first 8 bytes of the slot are the stored handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.WireframeLineNormalPointManagerBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the point-manager handle, then zeroes the slot so that a repeated free fails at the
	/// conversion.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(LineNormalPointManagerHandle* root)
	{
		// The handle is recovered before it is freed.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates a normal handle for value, writes it into the slot's 8 bytes and returns the slot.
	/// </summary>
	internal static unsafe LineNormalPointManagerHandle* AllocHandle(LineNormalPointManagerHandle* root, ManagedUI.Interop.WireframeLineNormalPointManagerBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord20, the type CastToIterator yields for point proxies.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord20* ReturnArgument(NativeLayouts.NativeRecord20* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two point-manager pointers through a temporary.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeLineNormalPointManager** _Left, IWireframeLineNormalPointManager** _Right)
	{
		IWireframeLineNormalPointManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the point-manager pointer into the first 8 bytes of the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock103* AssignPointer(NativeLayouts.PaddingBlock103* _Ret_, IWireframeLineNormalPointManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; nothing is released.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0033* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframeLineNormalPointManager** ReturnArgument(IWireframeLineNormalPointManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two OpaqueBlock134 pointers.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.OpaqueBlock134** _Left, ManagedUI.Interop.OpaqueBlock134** _Right)
	{
		ManagedUI.Interop.OpaqueBlock134* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the OpaqueBlock134 address into the first 8 bytes of the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointerSlot134* AssignPointer(NativeLayouts.PointerSlot134* _Ret_, ManagedUI.Interop.OpaqueBlock134* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; nothing is released.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.IteratorBlock134* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.OpaqueBlock134** ReturnArgument(ManagedUI.Interop.OpaqueBlock134** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where unchanged; the size and the PointDynamicPlacement tag only select this
	/// overload.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, PointDynamicPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the dynamic-point proxy address as NativeRecord26, without a copy or a check.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord26* CastToIterator(IWireframePointDynamicManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord26*)proxy;
	}

	/// <summary>
	/// Loads 8 bytes at pointer as a dynamic-point manager address. Nothing checks it, and zero
	/// yields null.
	/// </summary>
	internal static unsafe IWireframePointDynamicManager* ReadPointerValue(NativeLayouts.NativeRecord056* pointer)
	{
		return (IWireframePointDynamicManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Reads the dynamic-point manager object from the slot's handle. The cast fails for an object
	/// of an unrelated type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.WireframePointDynamicManagerBase ReadHandleTarget(PointDynamicManagerHandle* root)
	{
		// Takes the stored handle bits from the slot.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.WireframePointDynamicManagerBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle first and only then zeroes the slot, because the zero overwrites the handle
	/// value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(PointDynamicManagerHandle* root)
	{
		// Recovers the handle before Free.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Keeps value alive through a new normal handle stored in the slot. Any previous handle there
	/// is overwritten, not freed.
	/// </summary>
	internal static unsafe PointDynamicManagerHandle* AllocHandle(PointDynamicManagerHandle* root, ManagedUI.Interop.WireframePointDynamicManagerBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord26.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord26* ReturnArgument(NativeLayouts.NativeRecord26* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges two dynamic-point manager pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframePointDynamicManager** _Left, IWireframePointDynamicManager** _Right)
	{
		IWireframePointDynamicManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Stores the manager pointer as a 64-bit value in the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock109* AssignPointer(NativeLayouts.PaddingBlock109* _Ret_, IWireframePointDynamicManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0092* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframePointDynamicManager** ReturnArgument(IWireframePointDynamicManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges two observer pointers; the observers themselves are not moved.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.NativePointDynamicObserverImpl** _Left, ManagedUI.Interop.NativePointDynamicObserverImpl** _Right)
	{
		ManagedUI.Interop.NativePointDynamicObserverImpl* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the observer address into the first 8 bytes of the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PointDynamicObserverSlot* AssignPointer(NativeLayouts.PointDynamicObserverSlot* _Ret_, ManagedUI.Interop.NativePointDynamicObserverImpl* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the observer iterator block is left as it is.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.PointDynamicObserverIteratorBlock* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.NativePointDynamicObserverImpl** ReturnArgument(ManagedUI.Interop.NativePointDynamicObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where. The PolygonPlacement tag and _Size are unused, and no memory is allocated.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, PolygonPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the polygon proxy address as NativeRecord33 without touching memory.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord33* CastToIterator(IWireframePolygonManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord33*)proxy;
	}

	/// <summary>
	/// Reads an 8-byte polygon-manager address from pointer; zero yields null.
	/// </summary>
	internal static unsafe IWireframePolygonManager* ReadPointerValue(NativeLayouts.NativeRecord063* pointer)
	{
		return (IWireframePolygonManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Reads an 8-byte geometry-type interface address from pointer; zero yields null.
	/// </summary>
	internal static unsafe IWireframePolygonManager.IEditableGeometryType* ReadPointerValue(NativeLayouts.NativeRecord062* pointer)
	{
		return (IWireframePolygonManager.IEditableGeometryType*)(*(long*)pointer);
	}

	/// <summary>
	/// Returns the polygon-manager object held by the slot's handle. This throws if the slot is
	/// zero.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.WireframePolygonManagerBase ReadHandleTarget(PolygonManagerHandle* root)
	{
		// The slot's first 8 bytes hold the handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.WireframePolygonManagerBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the polygon-manager handle, then clears the slot to zero.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(PolygonManagerHandle* root)
	{
		// The handle is read out before it is freed.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Stores a new normal handle for value; the object stays reachable until FreeHandle.
	/// </summary>
	internal static unsafe PolygonManagerHandle* AllocHandle(PolygonManagerHandle* root, ManagedUI.Interop.WireframePolygonManagerBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Reads the EditableViewModelBase5 object back from its slot.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.EditableViewModelBase5 ReadHandleTarget(EditableViewModelHandle* root)
	{
		// Takes the first 8 bytes of the slot as the handle.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.EditableViewModelBase5)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle before the zero write erases it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(EditableViewModelHandle* root)
	{
		// Recovers the handle from the slot.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates the handle and stores it as 8 bytes in the slot.
	/// </summary>
	internal static unsafe EditableViewModelHandle* AllocHandle(EditableViewModelHandle* root, ManagedUI.Interop.EditableViewModelBase5 value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord32.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord32* ReturnArgument(NativeLayouts.NativeRecord32* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord33.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord33* ReturnArgument(NativeLayouts.NativeRecord33* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two geometry-type interface pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframePolygonManager.IEditableGeometryType** _Left, IWireframePolygonManager.IEditableGeometryType** _Right)
	{
		IWireframePolygonManager.IEditableGeometryType* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two polygon-manager pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframePolygonManager** _Left, IWireframePolygonManager** _Right)
	{
		IWireframePolygonManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the polygon-manager pointer into the first 8 bytes of the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock116* AssignPointer(NativeLayouts.PaddingBlock116* _Ret_, IWireframePolygonManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Writes the geometry-type pointer into the first 8 bytes of the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock115* AssignPointer(NativeLayouts.PaddingBlock115* _Ret_, IWireframePolygonManager.IEditableGeometryType* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0162* iterator)
	{
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0152* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframePolygonManager.IEditableGeometryType** ReturnArgument(IWireframePolygonManager.IEditableGeometryType** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframePolygonManager** ReturnArgument(IWireframePolygonManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two polygon observer pointers without touching the observers.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.NativePolygonObserverImpl** _Left, ManagedUI.Interop.NativePolygonObserverImpl** _Right)
	{
		ManagedUI.Interop.NativePolygonObserverImpl* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two model observer pointers without touching the observers.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.ModelObserverImpl** _Left, ManagedUI.Interop.ModelObserverImpl** _Right)
	{
		ManagedUI.Interop.ModelObserverImpl* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Stores the model observer address in the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.ModelObserverSlot* AssignPointer(NativeLayouts.ModelObserverSlot* _Ret_, ManagedUI.Interop.ModelObserverImpl* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Stores the polygon observer address in the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.PolygonObserverSlot* AssignPointer(NativeLayouts.PolygonObserverSlot* _Ret_, ManagedUI.Interop.NativePolygonObserverImpl* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.ModelObserverIteratorBlock* iterator)
	{
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.PolygonObserverIteratorBlock* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.NativePolygonObserverImpl** ReturnArgument(ManagedUI.Interop.NativePolygonObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.ModelObserverImpl** ReturnArgument(ManagedUI.Interop.ModelObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where; no storage is allocated and the tag only picks the overload.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, RectangularShapesPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the rectangular-shapes proxy address as NativeRecord37.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord37* CastToIterator(IWireframeRectangularShapesManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord37*)proxy;
	}

	/// <summary>
	/// Loads an 8-byte rectangular-shapes manager address; zero yields null.
	/// </summary>
	internal static unsafe IWireframeRectangularShapesManager* ReadPointerValue(NativeLayouts.NativeRecord067* pointer)
	{
		return (IWireframeRectangularShapesManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Loads an 8-byte geometry-type interface address; zero yields null.
	/// </summary>
	internal static unsafe IWireframeRectangularShapesManager.IEditableGeometryType* ReadPointerValue(NativeLayouts.NativeRecord066* pointer)
	{
		return (IWireframeRectangularShapesManager.IEditableGeometryType*)(*(long*)pointer);
	}

	/// <summary>
	/// Reads the rectangular-shapes object held by the slot's handle. This throws on a freed slot.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.RectangularShapesViewModelBase ReadHandleTarget(RectangularShapesViewModelHandle* root)
	{
		// The first 8 bytes of the slot are the handle value.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.RectangularShapesViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle, then zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(RectangularShapesViewModelHandle* root)
	{
		// The handle is recovered before Free.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Stores a normal handle for value, which keeps it from being collected until freed.
	/// </summary>
	internal static unsafe RectangularShapesViewModelHandle* AllocHandle(RectangularShapesViewModelHandle* root, ManagedUI.Interop.RectangularShapesViewModelBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Reads the NativeModelViewModelBase2 object from its slot; a derived object passes the cast.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.NativeModelViewModelBase2 ReadHandleTarget(NativeModelViewModelHandle2* root)
	{
		// Takes the handle bits from the slot.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.NativeModelViewModelBase2)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle and then clears the slot so that reuse throws instead of reaching a
	/// released handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(NativeModelViewModelHandle2* root)
	{
		// The handle is read before the slot is cleared.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Writes a new handle for value into the slot; an earlier handle there is not freed.
	/// </summary>
	internal static unsafe NativeModelViewModelHandle2* AllocHandle(NativeModelViewModelHandle2* root, ManagedUI.Interop.NativeModelViewModelBase2 value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord36.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord36* ReturnArgument(NativeLayouts.NativeRecord36* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord37.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord37* ReturnArgument(NativeLayouts.NativeRecord37* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two rectangular geometry-type pointers, like the SwapPointers overloads.
	/// </summary>
	internal static unsafe void SwapPointers2(IWireframeRectangularShapesManager.IEditableGeometryType** _Left, IWireframeRectangularShapesManager.IEditableGeometryType** _Right)
	{
		IWireframeRectangularShapesManager.IEditableGeometryType* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two rectangular-shapes manager pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeRectangularShapesManager** _Left, IWireframeRectangularShapesManager** _Right)
	{
		IWireframeRectangularShapesManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the manager pointer into the slot's first 8 bytes.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock120* AssignPointer(NativeLayouts.PaddingBlock120* _Ret_, IWireframeRectangularShapesManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Writes the geometry-type pointer into the slot's first 8 bytes.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock119* AssignPointer(NativeLayouts.PaddingBlock119* _Ret_, IWireframeRectangularShapesManager.IEditableGeometryType* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0202* iterator)
	{
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0192* iterator)
	{
	}

	/// <summary>
	/// Returns its argument untouched, like every ReturnArgument overload.
	/// </summary>
	internal static unsafe IWireframeRectangularShapesManager.IEditableGeometryType** ReturnArgument2(IWireframeRectangularShapesManager.IEditableGeometryType** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframeRectangularShapesManager** ReturnArgument(IWireframeRectangularShapesManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two rectangular observer pointers.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.RectangularObserverImpl** _Left, ManagedUI.Interop.RectangularObserverImpl** _Right)
	{
		ManagedUI.Interop.RectangularObserverImpl* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Swaps two rectangular geometry observer pointers.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.RectangularGeometryObserverImpl** _Left, ManagedUI.Interop.RectangularGeometryObserverImpl** _Right)
	{
		ManagedUI.Interop.RectangularGeometryObserverImpl* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Stores the geometry observer address in the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.RectangularGeometryObserverSlot* AssignPointer(NativeLayouts.RectangularGeometryObserverSlot* _Ret_, ManagedUI.Interop.RectangularGeometryObserverImpl* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Stores the rectangular observer address in the slot and returns the slot.
	/// </summary>
	internal static unsafe NativeLayouts.RectangularObserverSlot* AssignPointer(NativeLayouts.RectangularObserverSlot* _Ret_, ManagedUI.Interop.RectangularObserverImpl* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.RectangularGeometryObserverIteratorBlock* iterator)
	{
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.RectangularObserverIteratorBlock* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.RectangularObserverImpl** ReturnArgument(ManagedUI.Interop.RectangularObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe ManagedUI.Interop.RectangularGeometryObserverImpl** ReturnArgument(ManagedUI.Interop.RectangularGeometryObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where unchanged; the SilhouettePlacement tag and _Size are unused.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where, SilhouettePlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the silhouette proxy address as NativeRecord38.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord38* CastToIterator(IWireframeSilhouetteBoundaryManagerProxy* proxy)
	{
		return (NativeLayouts.NativeRecord38*)proxy;
	}

	/// <summary>
	/// Loads an 8-byte silhouette-manager address from pointer; zero yields null.
	/// </summary>
	internal static unsafe IWireframeSilhouetteBoundaryManager* ReadPointerValue(NativeLayouts.NativeRecord068* pointer)
	{
		return (IWireframeSilhouetteBoundaryManager*)(*(long*)pointer);
	}

	/// <summary>
	/// Reads the silhouette object from the slot's handle. This throws if the slot was freed.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.SilhouetteModelViewModelBase ReadHandleTarget(SilhouetteModelViewModelHandle* root)
	{
		// Takes the stored handle value from the slot.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		return (ManagedUI.Interop.SilhouetteModelViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Frees the silhouette handle, then zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(SilhouetteModelViewModelHandle* root)
	{
		// The handle is recovered before Free.
		IntPtr target = (IntPtr)(*(long*)root);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates a normal handle for value and stores it in the slot.
	/// </summary>
	internal static unsafe SilhouetteModelViewModelHandle* AllocHandle(SilhouetteModelViewModelHandle* root, ManagedUI.Interop.SilhouetteModelViewModelBase value)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc(value);
		return root;
	}

	/// <summary>
	/// Identity pass-through for NativeRecord38.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord38* ReturnArgument(NativeLayouts.NativeRecord38* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two silhouette-manager pointers.
	/// </summary>
	internal static unsafe void SwapPointers(IWireframeSilhouetteBoundaryManager** _Left, IWireframeSilhouetteBoundaryManager** _Right)
	{
		IWireframeSilhouetteBoundaryManager* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	/// <summary>
	/// Writes the silhouette-manager pointer into the slot's first 8 bytes.
	/// </summary>
	internal static unsafe NativeLayouts.PaddingBlock121* AssignPointer(NativeLayouts.PaddingBlock121* _Ret_, IWireframeSilhouetteBoundaryManager* _Ptr_)
	{
		*(long*)_Ret_ = (long)_Ptr_;
		return _Ret_;
	}

	/// <summary>
	/// Empty body; the block is unchanged.
	/// </summary>
	internal static unsafe void DestroyIterator(NativeLayouts.NativeBlock0212* iterator)
	{
	}

	/// <summary>
	/// Identity pass-through.
	/// </summary>
	internal static unsafe IWireframeSilhouetteBoundaryManager** ReturnArgument(IWireframeSilhouetteBoundaryManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two observer pointers through a temporary. The pointed-to observers keep their
	/// contents and location.
	/// </summary>
	internal static unsafe void SwapPointers(ManagedUI.Interop.NativeObserverPointer** _Left, ManagedUI.Interop.NativeObserverPointer** _Right)
	{
		ManagedUI.Interop.NativeObserverPointer* value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}
}
