/*
 * Provides pointer-level helpers that let unmanaged blocks and managed view models refer to each
 * other. Many members treat the first eight bytes of an opaque block as an address. The Assign
 * methods write an address there and return the block, the Read methods cast it back to a typed
 * pointer, the IsPointerNonNull and PointerEquals methods test or compare it, and the Swap methods
 * exchange two such addresses. The handle methods link a native slot to a managed object through a
 * GCHandle: Allocate stores the handle, Get and Set reach its target, and Free releases it and
 * zeroes the slot, so for one slot they must run in that order. The PassThrough, PlacementNew and
 * empty Destroy methods return or ignore their arguments, and the Copy methods recast both blocks
 * and forward to a copy routine.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ManagedUI.Interop;

internal partial class Module1
{
	/// <summary>
	/// Exchanges the pointers stored at _Left and _Right through a temporary, so after the call
	/// each slot holds the other's former value. Passing the same slot twice leaves it unchanged.
	/// Both arguments must point at readable and writable slots, because each one is both read and
	/// written.
	/// </summary>
	internal static unsafe void SwapArcSymbolMethodPointers(IDraftingSmartDimensionsManager.IEditableArcSymbolMethod** _Left, IDraftingSmartDimensionsManager.IEditableArcSymbolMethod** _Right)
	{
		IDraftingSmartDimensionsManager.IEditableArcSymbolMethod* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Uses the same three-step exchange as the arc symbol variant, for slots holding
	/// IEditableHvpMode pointers. Only the stored addresses move; the objects behind them are not
	/// touched.
	/// </summary>
	internal static unsafe void SwapHvpModePointers(IDraftingSmartDimensionsManager.IEditableHvpMode** _Left, IDraftingSmartDimensionsManager.IEditableHvpMode** _Right)
	{
		IDraftingSmartDimensionsManager.IEditableHvpMode* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Exchanges two manager pointers the same way. A null stored in either slot simply moves to
	/// the other slot, because nothing is dereferenced beyond the slots themselves.
	/// </summary>
	internal static unsafe void SwapManagerPointers(IDraftingSmartDimensionsManager** _Left, IDraftingSmartDimensionsManager** _Right)
	{
		IDraftingSmartDimensionsManager* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Stores _Ptr_ in the first pointer-sized bytes of target and returns target itself, so a
	/// caller can fill a holder and use it in the same expression. Any earlier value in those bytes
	/// is overwritten, and a null _Ptr_ stores zero, which the non-zero tests further down would
	/// read as empty.
	/// </summary>
	internal static unsafe NativeInterop.ManagerPointerHolder* AssignManagerPointer(NativeInterop.ManagerPointerHolder* target, IDraftingSmartDimensionsManager* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// Uses the same store-and-return pattern as AssignManagerPointer. The holder type only fixes
	/// which interface pointer may be stored in it.
	/// </summary>
	internal static unsafe NativeInterop.ToleranceHeightMethodHolder* AssignToleranceHeightMethodPointer(NativeInterop.ToleranceHeightMethodHolder* target, IDraftingSmartDimensionsManager.IEditableToleranceHeightMethod* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.LegacySpacingHolder* AssignLegacySpacingPointer(NativeInterop.LegacySpacingHolder* target, IDraftingSmartDimensionsManager.IEditableLegacySpacing* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.TangentDimensionHolder* AssignTangentDimensionPointer(NativeInterop.TangentDimensionHolder* target, IDraftingSmartDimensionsManager.IEditableTangentDimension* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.AngularDirectionHolder* AssignAngularDirectionPointer(NativeInterop.AngularDirectionHolder* target, IDraftingSmartDimensionsManager.IEditableAngularDirection* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.ArrowDirectionHolder* AssignArrowDirectionPointer(NativeInterop.ArrowDirectionHolder* target, IDraftingSmartDimensionsManager.IEditableArrowDirection* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.LeaderStyleHolder* AssignLeaderStylePointer(NativeInterop.LeaderStyleHolder* target, IDraftingSmartDimensionsManager.IEditableLeaderStyle* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.LeadersVisibleHolder* AssignLeadersVisiblePointer(NativeInterop.LeadersVisibleHolder* target, IDraftingSmartDimensionsManager.IEditableLeadersVisible* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.WitnessVisibleHolder* AssignWitnessVisiblePointer(NativeInterop.WitnessVisibleHolder* target, IDraftingSmartDimensionsManager.IEditableWitnessVisible* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.TextDirectionHolder* AssignTextDirectionPointer(NativeInterop.TextDirectionHolder* target, IDraftingSmartDimensionsManager.IEditableTextDirection* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.TextOrientationHolder* AssignTextOrientationPointer(NativeInterop.TextOrientationHolder* target, IDraftingSmartDimensionsManager.IEditableTextOrientation* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// Stores an arc symbol method pointer the same way. The result is the same address as target,
	/// not a new holder.
	/// </summary>
	internal static unsafe NativeInterop.ArcSymbolMethodHolder* AssignArcSymbolMethodPointer(NativeInterop.ArcSymbolMethodHolder* target, IDraftingSmartDimensionsManager.IEditableArcSymbolMethod* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.HvpModeHolder* AssignHvpModePointer(NativeInterop.HvpModeHolder* target, IDraftingSmartDimensionsManager.IEditableHvpMode* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// Reads the first eight bytes of source as a 64-bit address and casts that address to the
	/// entry pointer type. Nothing else is read, so a zero in the block comes back as a null
	/// pointer, and the caller must check for it before dereferencing.
	/// </summary>
	internal static unsafe ToleranceHeightMethodEntry* ReadToleranceHeightMethodPointer(NativeInterop.Block16CU* source)
	{
		return (ToleranceHeightMethodEntry*)(*(long*)source);
	}

	internal static unsafe LegacySpacingEntry* ReadLegacySpacingPointer(NativeInterop.Block16CS* source)
	{
		return (LegacySpacingEntry*)(*(long*)source);
	}

	internal static unsafe TangentDimensionEntry* ReadTangentDimensionPointer(NativeInterop.Block16DA* source)
	{
		return (TangentDimensionEntry*)(*(long*)source);
	}

	internal static unsafe AngularDirectionEntry* ReadAngularDirectionPointer(NativeInterop.Block16CZ* source)
	{
		return (AngularDirectionEntry*)(*(long*)source);
	}

	internal static unsafe ArrowDirectionEntry* ReadArrowDirectionPointer(NativeInterop.Block16DC* source)
	{
		return (ArrowDirectionEntry*)(*(long*)source);
	}

	internal static unsafe LeaderStyleEntry* ReadLeaderStylePointer(NativeInterop.Block16CW* source)
	{
		return (LeaderStyleEntry*)(*(long*)source);
	}

	internal static unsafe LeadersVisibleEntry* ReadLeadersVisiblePointer(NativeInterop.Block16CV* source)
	{
		return (LeadersVisibleEntry*)(*(long*)source);
	}

	internal static unsafe WitnessVisibleEntry* ReadWitnessVisiblePointer(NativeInterop.Block16CT* source)
	{
		return (WitnessVisibleEntry*)(*(long*)source);
	}

	internal static unsafe TextDirectionEntry* ReadTextDirectionPointer(NativeInterop.Block16CR* source)
	{
		return (TextDirectionEntry*)(*(long*)source);
	}

	internal static unsafe TextOrientationEntry* ReadTextOrientationPointer(NativeInterop.Block16CY* source)
	{
		return (TextOrientationEntry*)(*(long*)source);
	}

	internal static unsafe ArcSymbolMethodEntry* ReadArcSymbolMethodPointer(NativeInterop.Block16CX* source)
	{
		return (ArcSymbolMethodEntry*)(*(long*)source);
	}

	/// <summary>
	/// This is the last of the typed readers. Every reader above reads the block the same way and
	/// differs only in block and result type, so a change to how the address is laid out has to be
	/// made in each of them.
	/// </summary>
	internal static unsafe HvpModeEntry* ReadHvpModePointer(NativeInterop.Block16DB* source)
	{
		return (HvpModeEntry*)(*(long*)source);
	}

	/// <summary>
	/// Returns true when the first eight bytes of source are non-zero, which means the block
	/// currently holds an address. The U1 return marshalling makes the result cross an interop
	/// boundary as a single byte: 1 for true, 0 for false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullO(NativeInterop.OpaqueBlock53* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullN(NativeInterop.OpaqueBlock49* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullM(NativeInterop.OpaqueBlock50* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullL(NativeInterop.OpaqueBlock43* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullK(NativeInterop.OpaqueBlock45* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullJ(NativeInterop.OpaqueBlock47* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullI(NativeInterop.OpaqueBlock48* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullH(NativeInterop.OpaqueBlock54* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullG(NativeInterop.OpaqueBlock51* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullF(NativeInterop.OpaqueBlock52* source)
	{
		return *(long*)source != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullE(NativeInterop.OpaqueBlock44* source)
	{
		return *(long*)source != 0;
	}

	/// <summary>
	/// Each non-null test takes the same block type as the PointerEquals method with the same
	/// letter. Here the shared type is OpaqueBlock46, which PointerEqualsD compares against.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerNonNullD(NativeInterop.OpaqueBlock46* source)
	{
		return *(long*)source != 0;
	}

	/// <summary>
	/// The body is empty, so target is neither read nor written. Calling this before the block is
	/// reused leaves its bytes exactly as they were.
	/// </summary>
	internal static unsafe void DestroyTypeC(NativeInterop.NativeBlock24_31* target)
	{
	}

	internal static unsafe void DestroyTypeE(NativeInterop.NativeBlock24_29* target)
	{
	}

	internal static unsafe void DestroyTypeG(NativeInterop.NativeBlock24_25* target)
	{
	}

	internal static unsafe void DestroyTypeI(NativeInterop.NativeBlock24_26* target)
	{
	}

	internal static unsafe void DestroyTypeK(NativeInterop.NativeBlock24_19* target)
	{
	}

	internal static unsafe void DestroyTypeM(NativeInterop.NativeBlock24_21* target)
	{
	}

	internal static unsafe void DestroyTypeO(NativeInterop.NativeBlock24_23* target)
	{
	}

	internal static unsafe void DestroyTypeQ(NativeInterop.NativeBlock24_24* target)
	{
	}

	internal static unsafe void DestroyTypeS(NativeInterop.NativeBlock24_30* target)
	{
	}

	internal static unsafe void DestroyTypeU(NativeInterop.NativeBlock24_27* target)
	{
	}

	internal static unsafe void DestroyTypeW(NativeInterop.NativeBlock24_28* target)
	{
	}

	internal static unsafe void DestroyTypeY(NativeInterop.NativeBlock24_20* target)
	{
	}

	/// <summary>
	/// Also empty; the block passed in is left untouched.
	/// </summary>
	internal static unsafe void DestroyTypeA(NativeInterop.NativeBlock24_22* target)
	{
	}

	/// <summary>
	/// Compares the first eight bytes of both blocks as 64-bit integers, so the result is true only
	/// when both hold the same address. For example, two blocks that each hold 0x2000 compare
	/// equal, and the objects at that address are never inspected.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsD(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock46* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsE(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock44* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsF(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock52* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsG(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock51* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsH(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock54* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsI(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock48* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsJ(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock47* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsK(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock45* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsL(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock43* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsM(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock50* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsN(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock49* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Compares an OpaqueBlock70 address with an OpaqueBlock53 address in the same way. Two zero
	/// values also compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsO(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock53* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Returns _Arg unchanged and reads nothing through it, so a null argument comes back as null.
	/// </summary>
	internal static unsafe NativeBlockLarge31** PassThroughDlc(NativeBlockLarge31** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge22** PassThroughDlq(NativeBlockLarge22** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall17** PassThroughDls(NativeBlockSmall17** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge20** PassThroughDlw(NativeBlockLarge20** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall15** PassThroughDly(NativeBlockSmall15** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge28** PassThroughDmc(NativeBlockLarge28** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall23** PassThroughDme(NativeBlockSmall23** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge27** PassThroughDmi(NativeBlockLarge27** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall22** PassThroughDmk(NativeBlockSmall22** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge30** PassThroughDmo(NativeBlockLarge30** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall25** PassThroughDmq(NativeBlockSmall25** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge24** PassThroughDmu(NativeBlockLarge24** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall19** PassThroughDmw(NativeBlockSmall19** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge23** PassThroughDna(NativeBlockLarge23** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall18** PassThroughDnc(NativeBlockSmall18** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge21** PassThroughDng(NativeBlockLarge21** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall16** PassThroughDni(NativeBlockSmall16** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge19** PassThroughDnm(NativeBlockLarge19** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall14** PassThroughDno(NativeBlockSmall14** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge26** PassThroughDns(NativeBlockLarge26** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall21** PassThroughDnu(NativeBlockSmall21** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge25** PassThroughDny(NativeBlockLarge25** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall20** PassThroughDoa(NativeBlockSmall20** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockLarge29** PassThroughDoe(NativeBlockLarge29** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBlockSmall24** PassThroughDog(NativeBlockSmall24** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the interface-pointer slot unchanged. The result refers to the caller's own slot, so
	/// writes through it change the caller's storage.
	/// </summary>
	internal static unsafe IDraftingSmartDimensionsManager.IEditableToleranceHeightMethod** PassThroughToleranceHeightMethod(IDraftingSmartDimensionsManager.IEditableToleranceHeightMethod** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableLegacySpacing** PassThroughLegacySpacing(IDraftingSmartDimensionsManager.IEditableLegacySpacing** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension** PassThroughTangentDimension(IDraftingSmartDimensionsManager.IEditableTangentDimension** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableAngularDirection** PassThroughAngularDirection(IDraftingSmartDimensionsManager.IEditableAngularDirection** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableArrowDirection** PassThroughArrowDirection(IDraftingSmartDimensionsManager.IEditableArrowDirection** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableLeaderStyle** PassThroughLeaderStyle(IDraftingSmartDimensionsManager.IEditableLeaderStyle** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableLeadersVisible** PassThroughLeadersVisible(IDraftingSmartDimensionsManager.IEditableLeadersVisible** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableWitnessVisible** PassThroughWitnessVisible(IDraftingSmartDimensionsManager.IEditableWitnessVisible** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableTextDirection** PassThroughTextDirection(IDraftingSmartDimensionsManager.IEditableTextDirection** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation** PassThroughTextOrientation(IDraftingSmartDimensionsManager.IEditableTextOrientation** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableArcSymbolMethod** PassThroughArcSymbolMethod(IDraftingSmartDimensionsManager.IEditableArcSymbolMethod** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IDraftingSmartDimensionsManager.IEditableHvpMode** PassThroughHvpMode(IDraftingSmartDimensionsManager.IEditableHvpMode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the manager slot as given, with no read or write.
	/// </summary>
	internal static unsafe IDraftingSmartDimensionsManager** PassThroughManager(IDraftingSmartDimensionsManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the block address into the first pointer-sized bytes of target and returns target,
	/// following the same pattern as the holder-assign methods above.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock0842* AssignDlqPointer(NativeInterop.NativeBlock0842* target, NativeBlockLarge22* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0822* AssignDlwPointer(NativeInterop.NativeBlock0822* target, NativeBlockLarge20* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0903* AssignDmcPointer(NativeInterop.NativeBlock0903* target, NativeBlockLarge28* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0893* AssignDmiPointer(NativeInterop.NativeBlock0893* target, NativeBlockLarge27* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0923* AssignDmoPointer(NativeInterop.NativeBlock0923* target, NativeBlockLarge30* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0862* AssignDmuPointer(NativeInterop.NativeBlock0862* target, NativeBlockLarge24* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0852* AssignDnaPointer(NativeInterop.NativeBlock0852* target, NativeBlockLarge23* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0832* AssignDngPointer(NativeInterop.NativeBlock0832* target, NativeBlockLarge21* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0812* AssignDnmPointer(NativeInterop.NativeBlock0812* target, NativeBlockLarge19* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0882* AssignDnsPointer(NativeInterop.NativeBlock0882* target, NativeBlockLarge26* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0872* AssignDnyPointer(NativeInterop.NativeBlock0872* target, NativeBlockLarge25* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0913* AssignDoePointer(NativeInterop.NativeBlock0913* target, NativeBlockLarge29* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// Stores a NativeBlockLarge31 address the same way. Any previous content of target's first
	/// bytes is replaced.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock0933* AssignDlcPointer(NativeInterop.NativeBlock0933* target, NativeBlockLarge31* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0043* AssignDlsPointer(NativeInterop.NativeBlock0043* target, NativeBlockSmall17* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0023* AssignDlyPointer(NativeInterop.NativeBlock0023* target, NativeBlockSmall15* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0103* AssignDmePointer(NativeInterop.NativeBlock0103* target, NativeBlockSmall23* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0093* AssignDmkPointer(NativeInterop.NativeBlock0093* target, NativeBlockSmall22* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0122* AssignDmqPointer(NativeInterop.NativeBlock0122* target, NativeBlockSmall25* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0063* AssignDmwPointer(NativeInterop.NativeBlock0063* target, NativeBlockSmall19* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0053* AssignDncPointer(NativeInterop.NativeBlock0053* target, NativeBlockSmall18* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0033* AssignDniPointer(NativeInterop.NativeBlock0033* target, NativeBlockSmall16* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0013* AssignDnoPointer(NativeInterop.NativeBlock0013* target, NativeBlockSmall14* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0083* AssignDnuPointer(NativeInterop.NativeBlock0083* target, NativeBlockSmall21* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	internal static unsafe NativeInterop.NativeBlock0073* AssignDoaPointer(NativeInterop.NativeBlock0073* target, NativeBlockSmall20* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// This is the last of these assign methods. Like the others, it returns target so the store
	/// can be chained.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock0113* AssignDogPointer(NativeInterop.NativeBlock0113* target, NativeBlockSmall24* _Ptr_)
	{
		*(IntPtr*)target = (IntPtr)_Ptr_;
		return target;
	}

	/// <summary>
	/// The body is empty, like the earlier destroy methods, so target is left as it was.
	/// </summary>
	internal static unsafe void DestroyTypeC2(NativeInterop.NativeBlobThirtyEight* target)
	{
	}

	internal static unsafe void DestroyTypeE2(NativeInterop.NativeBlobThirtySix* target)
	{
	}

	internal static unsafe void DestroyTypeG2(NativeInterop.NativeBlobFortyFour* target)
	{
	}

	internal static unsafe void DestroyTypeI2(NativeInterop.NativeBlobFortyThree* target)
	{
	}

	internal static unsafe void DestroyTypeK2(NativeInterop.NativeBlobFortySix* target)
	{
	}

	internal static unsafe void DestroyTypeM2(NativeInterop.NativeBlobForty* target)
	{
	}

	internal static unsafe void DestroyTypeO2(NativeInterop.NativeBlobThirtyNine* target)
	{
	}

	internal static unsafe void DestroyTypeQ2(NativeInterop.NativeBlobThirtySeven* target)
	{
	}

	internal static unsafe void DestroyTypeS2(NativeInterop.NativeBlobThirtyFive* target)
	{
	}

	internal static unsafe void DestroyTypeU2(NativeInterop.NativeBlobFortyTwo* target)
	{
	}

	internal static unsafe void DestroyTypeW2(NativeInterop.NativeBlobFortyOne* target)
	{
	}

	internal static unsafe void DestroyTypeY2(NativeInterop.NativeBlobFortyFive* target)
	{
	}

	internal static unsafe void DestroyTypeA2(NativeInterop.NativeBlobFortySeven* target)
	{
	}

	/// <summary>
	/// The body is empty; target is neither read nor written.
	/// </summary>
	internal static unsafe void DestroyTypeC3(NativeInterop.LocalTile* target)
	{
	}

	internal static unsafe void DestroyTypeE3(NativeInterop.LocalChunk* target)
	{
	}

	internal static unsafe void DestroyTypeG3(NativeInterop.RemoteCell* target)
	{
	}

	internal static unsafe void DestroyTypeI3(NativeInterop.LocalHandle* target)
	{
	}

	internal static unsafe void DestroyTypeK3(NativeInterop.RemoteFrame* target)
	{
	}

	internal static unsafe void DestroyTypeM3(NativeInterop.LocalLane* target)
	{
	}

	internal static unsafe void DestroyTypeO3(NativeInterop.LocalBin* target)
	{
	}

	internal static unsafe void DestroyTypeQ3(NativeInterop.LocalShard* target)
	{
	}

	internal static unsafe void DestroyTypeS3(NativeInterop.LocalSpan* target)
	{
	}

	internal static unsafe void DestroyTypeU3(NativeInterop.LocalBlock* target)
	{
	}

	internal static unsafe void DestroyTypeW3(NativeInterop.LocalNode* target)
	{
	}

	/// <summary>
	/// Also empty, so the RemoteSlot memory is left unchanged.
	/// </summary>
	internal static unsafe void DestroyTypeY3(NativeInterop.RemoteSlot* target)
	{
	}

	/// <summary>
	/// Returns where unchanged. Neither size nor tag is read, so no memory is allocated here, and
	/// the caller's buffer must already be large enough for whatever is built in it.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* where, NativeRuntime.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Reinterprets the proxy pointer as a block pointer without reading any memory. The address
	/// value stays the same; only its type changes.
	/// </summary>
	internal static unsafe NativeInterop.NativeChunkMaple* ToWireframeEllipseHandle(IWireframeEllipseManagerProxy* proxy)
	{
		return (NativeInterop.NativeChunkMaple*)proxy;
	}

	/// <summary>
	/// Reads the manager address stored in the block's first eight bytes. A zero there comes back
	/// as a null manager pointer.
	/// </summary>
	internal static unsafe IWireframeEllipseManager* ReadWireframeEllipseManagerPointer(NativeInterop.NativeBlock05* source)
	{
		return (IWireframeEllipseManager*)(*(long*)source);
	}

	/// <summary>
	/// Compares the addresses held in two cursors. Two cursors that started equal and were advanced
	/// the same number of times still compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerEqualsDxw(NativeInterop.GeometryCursor* cursor, NativeInterop.GeometryCursor* _Right)
	{
		return *(long*)cursor == *(long*)_Right;
	}

	/// <summary>
	/// Adds 16 to the address stored in cursor and returns the cursor. A stored 0x1000 becomes
	/// 0x1010, and three calls turn it into 0x1030. The compare method above can then test the
	/// moved cursor against another one.
	/// </summary>
	internal static unsafe NativeInterop.GeometryCursor* AdvancePointerBy16(NativeInterop.GeometryCursor* cursor)
	{
		*(long*)cursor += 16L;
		return cursor;
	}

	/// <summary>
	/// Reads the cursor's current address as a block pointer. Calling this after each advance
	/// yields addresses 16 bytes apart.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlockQuartz* ReadDxqPointer(NativeInterop.GeometryCursor* cursor)
	{
		return (NativeInterop.NativeBlockQuartz*)(*(long*)cursor);
	}

	/// <summary>
	/// Treats the eight bytes in slot as a GCHandle value created by AllocateDxzHandle and returns
	/// that handle's target, cast to the view model type. The cast throws if the target is some
	/// other type. The slot must still hold a live handle, not the zero left by FreeDxzHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EditableValueViewModel6 GetDxfFromHandle(SlotGorge* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
		return (EditableValueViewModel6)handle.Target;
	}

	/// <summary>
	/// Frees the GCHandle stored in slot, so the view model no longer stays alive because of this
	/// slot, then writes zero into the slot. Calling it again on the zeroed slot converts a zero
	/// value, which GCHandle rejects.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDxzHandle(SlotGorge* slot)
	{
		((GCHandle)new IntPtr(*(long*)slot)).Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Reads the first eight bytes of the block as a NativeBlockSmall64 pointer.
	/// </summary>
	internal static unsafe NativeBlockSmall64* ReadDxoPointer(NativeInterop.NativeBlock1102* source)
	{
		return (NativeBlockSmall64*)(*(long*)source);
	}

	/// <summary>
	/// Reads the geometry-type interface address from the block. A zero value comes back as null.
	/// </summary>
	internal static unsafe IWireframeEllipseManager.IEditableGeometryType* ReadGeometryTypePointer(NativeInterop.NativeBlock04* source)
	{
		return (IWireframeEllipseManager.IEditableGeometryType*)(*(long*)source);
	}

	/// <summary>
	/// Resolves the handle stored in root back to the ellipse view model placed there by
	/// AllocateDycHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EllipseNativeViewModelBase GetDwzFromHandle(ModelViewModelRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		return (EllipseNativeViewModelBase)handle.Target;
	}

	/// <summary>
	/// Reads and casts the handle in the same way as GetDwzFromHandle, so the same preconditions on
	/// root apply.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EllipseNativeViewModelBase GetDwzFromHandleChecked(ModelViewModelRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		return (EllipseNativeViewModelBase)handle.Target;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating a new one. GCHandle is a struct, but its
	/// value identifies a runtime handle-table entry, so setting Target on the local copy changes
	/// what root refers to, while the value stored in root stays the same.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ModelViewModelRoot* SetDwzHandleTarget(ModelViewModelRoot* root, EllipseNativeViewModelBase t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		handle.Target = t;
		return root;
	}

	/// <summary>
	/// Releases the handle in root and zeroes the slot. After this, root must not be passed to the
	/// get or set methods until it is allocated again.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDycHandle(ModelViewModelRoot* root)
	{
		((GCHandle)new IntPtr(*(long*)root)).Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle for t, which keeps t alive and reachable from native memory, and
	/// stores the handle's value in root. Whatever root held before is overwritten, so a live
	/// handle already there could no longer be freed through this slot.
	/// </summary>
	internal static unsafe ModelViewModelRoot* AllocateDycHandle(ModelViewModelRoot* root, EllipseNativeViewModelBase t)
	{
		*(long*)root = (long)((IntPtr)GCHandle.Alloc(t)).ToPointer();
		return root;
	}

	/// <summary>
	/// The body is empty; neither cursor is read or written.
	/// </summary>
	internal static unsafe void NoOpDxwCopy(NativeInterop.GeometryCursor* cursor, NativeInterop.GeometryCursor* _Right)
	{
	}

	/// <summary>
	/// Reinterprets both blocks as SizedBlock121 and forwards them to CopySizedBlock121, so how
	/// many bytes are copied, and how, is decided entirely by that routine.
	/// </summary>
	internal static unsafe void CopyDxiRange(NativeInterop.NativeBlock0992* target, NativeInterop.NativeBlock0992* _Other)
	{
		CopySizedBlock121((NativeInterop.SizedBlock121*)target, (NativeInterop.SizedBlock121*)_Other);
	}

	/// <summary>
	/// Forwards both blocks to CopySizedBlock120 after the same reinterpreting cast.
	/// </summary>
	internal static unsafe void CopyDxlRange(NativeInterop.NativeBlock0982* target, NativeInterop.NativeBlock0982* _Other)
	{
		CopySizedBlock120((NativeInterop.SizedBlock120*)target, (NativeInterop.SizedBlock120*)_Other);
	}

	/// <summary>
	/// Allocates a GCHandle for the view model and stores it in slot, which is the state
	/// GetDxfFromHandle expects and FreeDxzHandle clears. Returning slot lets the allocation be
	/// chained.
	/// </summary>
	internal static unsafe SlotGorge* AllocateDxzHandle(SlotGorge* slot, EditableValueViewModel6 t)
	{
		*(long*)slot = (long)((IntPtr)GCHandle.Alloc(t)).ToPointer();
		return slot;
	}

	/// <summary>
	/// Treats both records as NativeBlock1102 and forwards them to CopyNativeBlock1102.
	/// </summary>
	internal static unsafe void CopyDxnRange(NativeInterop.NativeRecord088* target, NativeInterop.NativeRecord088* _Other)
	{
		CopyNativeBlock1102((NativeInterop.NativeBlock1102*)target, (NativeInterop.NativeBlock1102*)_Other);
	}

	/// <summary>
	/// Treats both chunks as NativeBlock04, the block type that ReadGeometryTypePointer reads, and
	/// forwards them to its copy routine.
	/// </summary>
	internal static unsafe void CopyDxkRange(NativeInterop.NativeChunkLumen* target, NativeInterop.NativeChunkLumen* _Other)
	{
		CopyNativeBlock04((NativeInterop.NativeBlock04*)target, (NativeInterop.NativeBlock04*)_Other);
	}

	/// <summary>
	/// Treats both chunks as NativeBlock05, the block type that ReadWireframeEllipseManagerPointer
	/// reads, before copying.
	/// </summary>
	internal static unsafe void CopyDxhRange(NativeInterop.NativeChunkMaple* target, NativeInterop.NativeChunkMaple* _Other)
	{
		CopyNativeBlock05((NativeInterop.NativeBlock05*)target, (NativeInterop.NativeBlock05*)_Other);
	}

	/// <summary>
	/// Returns the geometry view model held by the handle that AllocateDydHandle stored in root.
	/// The cast throws if the target has another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EditableGeometryViewModel2 GetDxdFromHandle(GeometryViewModelRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		return (EditableGeometryViewModel2)handle.Target;
	}

	/// <summary>
	/// Reads and casts the handle in the same way as GetDxdFromHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EditableGeometryViewModel2 GetDxdFromHandleChecked(GeometryViewModelRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		return (EditableGeometryViewModel2)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the handle already stored in root. The slot value is unchanged, so
	/// existing readers of root see the new view model.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe GeometryViewModelRoot* SetDxdHandleTarget(GeometryViewModelRoot* root, EditableGeometryViewModel2 t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
		handle.Target = t;
		return root;
	}

	/// <summary>
	/// Frees the handle and zeroes root. Pairing every AllocateDydHandle with exactly one call here
	/// releases the handle once.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDydHandle(GeometryViewModelRoot* root)
	{
		((GCHandle)new IntPtr(*(long*)root)).Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Stores a new GCHandle for t in root, overwriting any value there, and returns root.
	/// </summary>
	internal static unsafe GeometryViewModelRoot* AllocateDydHandle(GeometryViewModelRoot* root, EditableGeometryViewModel2 t)
	{
		*(long*)root = (long)((IntPtr)GCHandle.Alloc(t)).ToPointer();
		return root;
	}

	/// <summary>
	/// Returns the chunk pointer as given, with no read or write through it.
	/// </summary>
	internal static unsafe NativeInterop.NativeChunkLumen* PassThroughDxk(NativeInterop.NativeChunkLumen* _Arg)
	{
		return _Arg;
	}
}
