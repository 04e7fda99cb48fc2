/*
 * Lets managed code share pointer-sized cells with native objects by reading or writing the first
 * 64-bit word at a given address. Getters read that word as a typed pointer, null and equality
 * checks compare it, Assign helpers store a pointer into it and Swap helpers exchange two such
 * words. GCHandle helpers store a handle to a managed object in a cell. Allocate must run before
 * Get or Set, and Free releases the handle and zeroes the cell. Iterator helpers advance a cell by
 * 16 bytes and compare two cells, which lets callers step through consecutive 16-byte elements
 * until a begin cell equals an end cell.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ManagedUI.Interop;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the first 8 bytes of the block as one 64-bit value, and any non-zero value counts as
    /// present, not only a valid pointer. self must point at readable memory of at least 8 bytes,
    /// because the read is done without a check.
    /// </summary>
    internal static bool IsNonNullAal(NativeInterop.OpaqueBlock58* self)
    {
        // The 0/1 integer is turned into the bool on the next line, so a stored 0x10 gives 1 and
        // then true, and only a zero word gives false.
        int result = *(long*)self == 0L ? 0 : 1;
        return result != 0;
    }

    /// <summary>
    /// Returns the block's first word as an IEditableColor pointer without null or type checks, so
    /// a zeroed block yields a null pointer; no bytes after the first 8 are read.
    /// </summary>
    internal static IEditableColor* GetEditableColor(NativeInterop.Block16BH* self)
    {
        return (IEditableColor*)*(long*)self;
    }

    /// <summary>
    /// Same non-zero test as IsNonNullAal, for OpaqueBlock60 cells; IsSameCellAej compares this
    /// cell type against an OpaqueBlock70 cell.
    /// </summary>
    internal static bool IsNonNullAej(NativeInterop.OpaqueBlock60* self)
    {
        int result = *(long*)self == 0L ? 0 : 1;
        return result != 0;
    }

    /// <summary>
    /// Same first-word read as GetEditableColor, typed as IEditableInt; a zeroed block gives null.
    /// </summary>
    internal static IEditableInt* GetEditableInt(NativeInterop.Block16BJ* self)
    {
        return (IEditableInt*)*(long*)self;
    }

    internal static void ReleaseAfx(NativeInterop.NativeBlock24_35* self)
    {
    }

    internal static void ReleaseAfz(NativeInterop.NativeBlock24_34* self)
    {
    }

    internal static void ReleaseAgb(NativeInterop.NativeBlock24_36* self)
    {
    }

    /// <summary>
    /// Compares only the first word of each block, so two blocks that hold the same pointer are
    /// equal even if later bytes differ, and two zeroed blocks are also equal. The IsSameCell
    /// overloads differ only in the type of the right-hand block.
    /// </summary>
    internal static bool IsSameCellAeh(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock65* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    internal static bool IsSameCellAei(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock66* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    internal static bool IsSameCellAej(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock60* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    internal static bool IsSameCellAal(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock58* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    /// <summary>
    /// Returns the slot address unchanged, giving a typed passthrough; callers that write through
    /// the result write into the caller's own slot, not into a copy.
    /// </summary>
    internal static NativeBlockLarge36** IdentityAegSlot(NativeBlockLarge36** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockLarge34** IdentityAelSlot(NativeBlockLarge34** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockSmall26** IdentityAenSlot(NativeBlockSmall26** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockLarge35** IdentityAerSlot(NativeBlockLarge35** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockSmall27** IdentityAetSlot(NativeBlockSmall27** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same passthrough as the other Identity helpers, for a slot holding an IEditableSelectionType
    /// pointer.
    /// </summary>
    internal static IMeshFromEntitiesManager.IEditableSelectionType** IdentitySelectionTypeSlot(
        IMeshFromEntitiesManager.IEditableSelectionType** _Arg)
    {
        return _Arg;
    }

    internal static IMeshFromEntitiesManager.IEditableOriginalEntityMethod** IdentityOriginalEntitySlot(
        IMeshFromEntitiesManager.IEditableOriginalEntityMethod** _Arg)
    {
        return _Arg;
    }

    internal static IMeshFromEntitiesManager** IdentityManagerSlot(IMeshFromEntitiesManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the address of _Ptr_ into the block's first word and returns the block, so the call
    /// can be chained. The previous pointer is overwritten, so whatever it referred to must be
    /// handled before this call.
    /// </summary>
    internal static NativeInterop.NativeBlock096* AssignAelPointer(NativeInterop.NativeBlock096* self, NativeBlockLarge34* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Same store as AssignAelPointer, with a NativeBlockLarge35 target.
    /// </summary>
    internal static NativeInterop.NativeBlock097* AssignAerPointer(NativeInterop.NativeBlock097* self, NativeBlockLarge35* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Same store as AssignAelPointer, with a NativeBlockLarge36 target.
    /// </summary>
    internal static NativeInterop.NativeBlock098* AssignAegPointer(NativeInterop.NativeBlock098* self, NativeBlockLarge36* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Same store as AssignAelPointer, with a NativeBlockSmall26 target.
    /// </summary>
    internal static NativeInterop.NativeBlock013* AssignAenPointer(NativeInterop.NativeBlock013* self, NativeBlockSmall26* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Same store as AssignAelPointer, with a NativeBlockSmall27 target.
    /// </summary>
    internal static NativeInterop.NativeBlock014* AssignAetPointer(NativeInterop.NativeBlock014* self, NativeBlockSmall27* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    internal static void ReleaseAgd(NativeInterop.NativeBlobFifty* self)
    {
    }

    internal static void ReleaseAgf(NativeInterop.NativeBlobFiftyOne* self)
    {
    }

    internal static void ReleaseAgh(NativeInterop.NativeBlobFiftyTwo* self)
    {
    }

    internal static void ReleaseAgj(NativeInterop.RemoteSpan* self)
    {
    }

    internal static void ReleaseAgl(NativeInterop.RemoteChunk* self)
    {
    }

    /// <summary>
    /// Allocates nothing and returns _Where, so the caller builds the object in memory it already
    /// holds. The tag type picks this overload from the three PlacementNew versions, and the result
    /// always equals _Where.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, BlockPlacement.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reinterprets the proxy's address as an OpaqueBlock74 address without reading memory. The
    /// proxy's leading bytes are then treated as that cell type, which MoveAhoPair and
    /// IdentityAhoSlot work on.
    /// </summary>
    internal static NativeInterop.OpaqueBlock74* CastToBlockPointer(IPrimitiveBlockManagerProxy* self)
    {
        return (NativeInterop.OpaqueBlock74*)self;
    }

    /// <summary>
    /// Reads the block's first word as an IPrimitiveBlockManager pointer; MoveAhoPair moves
    /// OpaqueBlock74 cells as this block type.
    /// </summary>
    internal static IPrimitiveBlockManager* GetPrimitiveBlockManager(NativeInterop.Block16BX* self)
    {
        return (IPrimitiveBlockManager*)*(long*)self;
    }

    /// <summary>
    /// Two iterators are equal when their stored addresses match. With AdvanceIterAif, begin 0x1000
    /// and end 0x1030 become equal after three advances (0x1010, 0x1020, 0x1030).
    /// </summary>
    internal static bool IsSameIterAif(NativeInterop.PointerIteratorAif* self, NativeInterop.PointerIteratorAif* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Adds 16 to the stored address. The addition is done on a 64-bit integer, so the step is a
    /// fixed 16 bytes whatever the element type. Returns self so it can be used like a
    /// pre-increment.
    /// </summary>
    internal static NativeInterop.PointerIteratorAif* AdvanceIterAif(NativeInterop.PointerIteratorAif* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Returns the address the iterator currently holds, typed as OpaqueBlock108*; GetHandleAie
    /// then reads that element's first word to reach a NativeBlockItem.
    /// </summary>
    internal static NativeInterop.OpaqueBlock108* GetHandleAif(NativeInterop.PointerIteratorAif* self)
    {
        return (NativeInterop.OpaqueBlock108*)*(long*)self;
    }

    /// <summary>
    /// Rebuilds a GCHandle from the integer stored in the slot and casts its Target to
    /// EditableEnumViewModelBase. The slot must hold a live handle from AllocateAhmHandle, and a
    /// zeroed slot makes the IntPtr conversion throw InvalidOperationException. A target of another
    /// type throws InvalidCastException, and a null target returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static EditableEnumViewModelBase GetManagedHandleAhm(GcHandleSlotAii* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (EditableEnumViewModelBase)target;
    }

    /// <summary>
    /// Frees the handle so its target can be collected, then zeroes the slot. The handle value has
    /// to be read before the slot is cleared. A second call finds zero, and the conversion then
    /// throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeHandleAhm(GcHandleSlotAii* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Reads the block's first word as a NativeBlockSmall28 pointer; SwapAhvHandles and
    /// AssignAhvPointer handle the same pointer type.
    /// </summary>
    internal static NativeBlockSmall28* GetInteropHandleAhv(NativeInterop.NativeBlock74* self)
    {
        return (NativeBlockSmall28*)*(long*)self;
    }

    /// <summary>
    /// Reads the first word as an IEditablePushPullMethod pointer; GetPushPullMethodAhr reads
    /// OpaqueBlock73 the same way, since MoveAhrPair treats that cell as a Block16BW.
    /// </summary>
    internal static IPrimitiveBlockManager.IEditablePushPullMethod* GetPushPullMethodAib(NativeInterop.Block16BW* self)
    {
        return (IPrimitiveBlockManager.IEditablePushPullMethod*)*(long*)self;
    }

    internal static void NoOpAifPair(NativeInterop.PointerIteratorAif* self, NativeInterop.PointerIteratorAif* _Right)
    {
    }

    /// <summary>
    /// Reinterprets both addresses as SizedBlock026 and forwards them. The pointer values do not
    /// change, and MoveSizedBlock026 decides what is moved.
    /// </summary>
    internal static void MoveAhpPair(NativeInterop.NativeBlock004* self, NativeInterop.NativeBlock004* _Other)
    {
        MoveSizedBlock026((NativeInterop.SizedBlock026*)self, (NativeInterop.SizedBlock026*)_Other);
    }

    internal static void MoveAhsPair(NativeInterop.NativeBlock003* self, NativeInterop.NativeBlock003* _Other)
    {
        MoveSizedBlock025((NativeInterop.SizedBlock025*)self, (NativeInterop.SizedBlock025*)_Other);
    }

    /// <summary>
    /// GCHandle.Alloc creates a normal, strong handle that keeps value alive until it is freed, and
    /// the handle's integer form is stored in the slot. Any handle already in the slot is
    /// overwritten, so free it first or it stays allocated. A null value is accepted and later
    /// reads back as null.
    /// </summary>
    internal static GcHandleSlotAii* AllocateAhmHandle(GcHandleSlotAii* self, EditableEnumViewModelBase value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc(value);
        return self;
    }

    /// <summary>
    /// Forwards to MoveNativeBlock74, treating NativeRecord052 as that block; GetInteropHandleAhv
    /// reads the same block type.
    /// </summary>
    internal static void MoveAhuPair(NativeInterop.NativeRecord052* self, NativeInterop.NativeRecord052* _Other)
    {
        MoveNativeBlock74((NativeInterop.NativeBlock74*)self, (NativeInterop.NativeBlock74*)_Other);
    }

    /// <summary>
    /// Forwards to MoveBlock16BW, treating OpaqueBlock73 as that block.
    /// </summary>
    internal static void MoveAhrPair(NativeInterop.OpaqueBlock73* self, NativeInterop.OpaqueBlock73* _Other)
    {
        MoveBlock16BW((NativeInterop.Block16BW*)self, (NativeInterop.Block16BW*)_Other);
    }

    /// <summary>
    /// Forwards to MoveBlock16BX, which is also the block type GetPrimitiveBlockManager reads.
    /// </summary>
    internal static void MoveAhoPair(NativeInterop.OpaqueBlock74* self, NativeInterop.OpaqueBlock74* _Other)
    {
        MoveBlock16BX((NativeInterop.Block16BX*)self, (NativeInterop.Block16BX*)_Other);
    }

    [SecuritySafeCritical]
    internal static NativeViewModelBase GetManagedHandleAhf(SlotEcho* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeViewModelBase)target;
    }
    [SecuritySafeCritical]
    internal static NativeViewModelBase GetManagedHandleAhfAlt(SlotEcho* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeViewModelBase)target;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotEcho* SetManagedHandleAhf(SlotEcho* self, NativeViewModelBase value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAhf(SlotEcho* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Stores a new strong handle to value in the SlotEcho cell, overwriting any earlier handle
    /// value.
    /// </summary>
    internal static SlotEcho* AllocateAhfHandle(SlotEcho* self, NativeViewModelBase value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc(value);
        return self;
    }

    [SecuritySafeCritical]
    internal static NativeViewModelBase2 GetManagedHandleAhk(SlotDawn* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeViewModelBase2)target;
    }

    [SecuritySafeCritical]
    internal static NativeViewModelBase2 GetManagedHandleAhkAlt(SlotDawn* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeViewModelBase2)target;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotDawn* SetManagedHandleAhk(SlotDawn* self, NativeViewModelBase2 value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAhk(SlotDawn* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a strong handle and overwrites the slot without freeing a handle already there.
    /// </summary>
    internal static SlotDawn* AllocateAhkHandle(SlotDawn* self, NativeViewModelBase2 value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc((object)value);
        return self;
    }

    internal static NativeInterop.OpaqueBlock73* IdentityAhrSlot(NativeInterop.OpaqueBlock73* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Second step after GetHandleAif: reads the element's first word as a NativeBlockItem pointer,
    /// or null when that word is zero.
    /// </summary>
    internal static NativeBlockItem* GetHandleAie(NativeInterop.OpaqueBlock108* self)
    {
        return (NativeBlockItem*)*(long*)self;
    }

    internal static NativeInterop.OpaqueBlock74* IdentityAhoSlot(NativeInterop.OpaqueBlock74* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same first-word read as GetPushPullMethodAib, reached through an OpaqueBlock73 cell.
    /// </summary>
    internal static IPrimitiveBlockManager.IEditablePushPullMethod* GetPushPullMethodAhr(NativeInterop.OpaqueBlock73* self)
    {
        return (IPrimitiveBlockManager.IEditablePushPullMethod*)*(long*)self;
    }

    internal static NativeInterop.OpaqueBlock108* IdentityAhxSlot(NativeInterop.OpaqueBlock108* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Tests the pointer stored in the cell, not the cell's own address; the result depends only on
    /// whether that word is zero.
    /// </summary>
    internal static bool IsNullAhx(NativeInterop.OpaqueBlock108* _Left, void* nullPointer)
    {
        return *(long*)_Left == 0L;
    }

    /// <summary>
    /// Exchanges two stored pointers through a temporary, and _Left must be read before it is
    /// overwritten so its value survives. For example, left 0xA0 and right 0xB0 become 0xB0 and
    /// 0xA0. Passing the same slot twice leaves it unchanged.
    /// </summary>
    internal static void SwapAhqHandles(NativeBlockLarge38** _Left, NativeBlockLarge38** _Right)
    {
        NativeBlockLarge38* previous = (NativeBlockLarge38*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Same three-step exchange as SwapAhqHandles, for NativeBlockLarge37 slots.
    /// </summary>
    internal static void SwapAhtHandles(NativeBlockLarge37** _Left, NativeBlockLarge37** _Right)
    {
        NativeBlockLarge37* previous = (NativeBlockLarge37*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Same exchange for NativeBlockSmall28 slots, the pointer type GetInteropHandleAhv returns.
    /// </summary>
    internal static void SwapAhvHandles(NativeBlockSmall28** _Left, NativeBlockSmall28** _Right)
    {
        NativeBlockSmall28* previous = (NativeBlockSmall28*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Same exchange for push-pull method pointers; no ownership changes, only the two stored
    /// values trade places.
    /// </summary>
    internal static void SwapPushPullMethods(IPrimitiveBlockManager.IEditablePushPullMethod** _Left,
        IPrimitiveBlockManager.IEditablePushPullMethod** _Right)
    {
        IPrimitiveBlockManager.IEditablePushPullMethod* previous = (IPrimitiveBlockManager.IEditablePushPullMethod*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Same exchange for IPrimitiveBlockManager pointers.
    /// </summary>
    internal static void SwapPrimitiveBlockManagers(IPrimitiveBlockManager** _Left, IPrimitiveBlockManager** _Right)
    {
        IPrimitiveBlockManager* previous = (IPrimitiveBlockManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Stores the manager pointer in the first word and returns the cell for chaining; the old
    /// pointer is overwritten.
    /// </summary>
    internal static NativeInterop.BlockManagerPointer* AssignPrimitiveBlockManager(NativeInterop.BlockManagerPointer* self, IPrimitiveBlockManager* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Stores the method pointer the same way as AssignPrimitiveBlockManager.
    /// </summary>
    internal static NativeInterop.PushPullMethodPointer* AssignPushPullMethod(NativeInterop.PushPullMethodPointer* self, IPrimitiveBlockManager.IEditablePushPullMethod* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Reads the first word of NativeBlock0022 as a NativeBlockItem pointer, the same target type
    /// as GetHandleAie.
    /// </summary>
    internal static NativeBlockItem* GetHandleAik(NativeInterop.NativeBlock0022* self)
    {
        return (NativeBlockItem*)*(long*)self;
    }

    /// <summary>
    /// The opposite of the IsNull helpers, applied to OpaqueBlock73: true for any non-zero stored
    /// word.
    /// </summary>
    internal static bool HasPointerAhr(NativeInterop.OpaqueBlock73* self)
    {
        int result = *(long*)self == 0L ? 0 : 1;
        return result != 0;
    }

    internal static void ReleaseAin(NativeInterop.NativeBlock24_38* self)
    {
    }

    internal static void ReleaseAip(NativeInterop.NativeBlock24_37* self)
    {
    }

    /// <summary>
    /// Compares only the stored words, so OpaqueBlock70 and OpaqueBlock73 cells holding the same
    /// pointer are equal.
    /// </summary>
    internal static bool IsSameAhrCell(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock73* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    /// <summary>
    /// Identity passthroughs for slot types that the Swap helpers also take.
    /// </summary>
    internal static NativeBlockLarge38** IdentityAhqSlot(NativeBlockLarge38** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockLarge37** IdentityAhtSlot(NativeBlockLarge37** _Arg)
    {
        return _Arg;
    }

    internal static NativeBlockSmall28** IdentityAhvSlot(NativeBlockSmall28** _Arg)
    {
        return _Arg;
    }

    internal static IPrimitiveBlockManager.IEditablePushPullMethod** IdentityPushPullSlot(
        IPrimitiveBlockManager.IEditablePushPullMethod** _Arg)
    {
        return _Arg;
    }

    internal static IPrimitiveBlockManager** IdentityBlockManagerSlot(IPrimitiveBlockManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same first-word store as the other Assign helpers, for NativeBlockLarge38 targets.
    /// </summary>
    internal static NativeInterop.NativeBlock100* AssignAhqPointer(NativeInterop.NativeBlock100* self, NativeBlockLarge38* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    internal static NativeInterop.NativeBlock099* AssignAhtPointer(NativeInterop.NativeBlock099* self, NativeBlockLarge37* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    /// <summary>
    /// Stores a NativeBlockSmall28 pointer into the NativeBlock015 cell and returns the cell.
    /// </summary>
    internal static NativeInterop.NativeBlock015* AssignAhvPointer(NativeInterop.NativeBlock015* self, NativeBlockSmall28* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    internal static void ReleaseAir(NativeInterop.NativeBlobFiftyFour* self)
    {
    }

    internal static void ReleaseAit(NativeInterop.NativeBlobFiftyThree* self)
    {
    }

    internal static void ReleaseAiv(NativeInterop.RemoteShard* self)
    {
    }

    /// <summary>
    /// Placement overload for the ConePlacement tag; like the other two, it returns _Where
    /// unchanged.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, ConePlacement.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reinterprets the cone proxy address as an OpaqueBlock75 address; MoveAjhPair and
    /// IdentityAjhSlot use that cell type.
    /// </summary>
    internal static NativeInterop.OpaqueBlock75* CastToConePointer(IPrimitiveConeManagerProxy* self)
    {
        return (NativeInterop.OpaqueBlock75*)self;
    }

    /// <summary>
    /// Reads the first word as an IPrimitiveConeManager pointer; MoveAjhPair moves OpaqueBlock75
    /// cells as this block type.
    /// </summary>
    internal static IPrimitiveConeManager* GetPrimitiveConeManager(NativeInterop.Block16BY* self)
    {
        return (IPrimitiveConeManager*)*(long*)self;
    }

    /// <summary>
    /// Forwards to MoveSizedBlock027 with both addresses reinterpreted and their values unchanged.
    /// </summary>
    internal static void MoveAjiPair(NativeInterop.NativeBlock005* self, NativeInterop.NativeBlock005* _Other)
    {
        MoveSizedBlock027((NativeInterop.SizedBlock027*)self, (NativeInterop.SizedBlock027*)_Other);
    }

    internal static void MoveAjhPair(NativeInterop.OpaqueBlock75* self, NativeInterop.OpaqueBlock75* _Other)
    {
        MoveBlock16BY((NativeInterop.Block16BY*)self, (NativeInterop.Block16BY*)_Other);
    }

    [SecuritySafeCritical]
    internal static NativeConeViewModelBase GetManagedHandleAje(SlotFlint* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeConeViewModelBase)target;
    }

    [SecuritySafeCritical]
    internal static NativeConeViewModelBase GetManagedHandleAjeAlt(SlotFlint* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeConeViewModelBase)target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotFlint* SetManagedHandleAje(SlotFlint* self, NativeConeViewModelBase value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAje(SlotFlint* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a strong handle; any earlier handle in the slot must be freed first.
    /// </summary>
    internal static SlotFlint* AllocateAjeHandle(SlotFlint* self, NativeConeViewModelBase value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc((object)value);
        return self;
    }

    internal static NativeInterop.OpaqueBlock75* IdentityAjhSlot(NativeInterop.OpaqueBlock75* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges two NativeBlockLarge39 pointers through a temporary, the same way as the other
    /// Swap helpers.
    /// </summary>
    internal static void SwapAjjHandles(NativeBlockLarge39** _Left, NativeBlockLarge39** _Right)
    {
        NativeBlockLarge39* previous = (NativeBlockLarge39*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    internal static void SwapPrimitiveConeManagers(IPrimitiveConeManager** _Left, IPrimitiveConeManager** _Right)
    {
        IPrimitiveConeManager* previous = (IPrimitiveConeManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Stores the cone manager pointer and returns the cell; the old value is overwritten.
    /// </summary>
    internal static NativeInterop.ConeManagerPointer* AssignPrimitiveConeManager(NativeInterop.ConeManagerPointer* self, IPrimitiveConeManager* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    internal static void ReleaseAjn(NativeInterop.NativeBlock24_39* self)
    {
    }

    internal static NativeBlockLarge39** IdentityAjjSlot(NativeBlockLarge39** _Arg)
    {
        return _Arg;
    }

    internal static IPrimitiveConeManager** IdentityConeManagerSlot(IPrimitiveConeManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores a NativeBlockLarge39 pointer into the NativeBlock101 cell.
    /// </summary>
    internal static NativeInterop.NativeBlock101* AssignAjjPointer(NativeInterop.NativeBlock101* self, NativeBlockLarge39* _Ptr_)
    {
        *(long*)self = (long)_Ptr_;
        return self;
    }

    internal static void ReleaseAjp(NativeInterop.NativeBlobFiftyFive* self)
    {
    }

    /// <summary>
    /// Placement overload for the CylinderPlacement tag; returns _Where unchanged.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, CylinderPlacement.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reinterprets the cylinder proxy address as an OpaqueBlock78 address, the cell type
    /// MoveAliPair moves.
    /// </summary>
    internal static NativeInterop.OpaqueBlock78* CastToCylinderPointer(IPrimitiveCylinderManagerProxy* self)
    {
        return (NativeInterop.OpaqueBlock78*)self;
    }

    internal static IPrimitiveCylinderManager* GetPrimitiveCylinderManager(NativeInterop.Block16CB* self)
    {
        return (IPrimitiveCylinderManager*)*(long*)self;
    }

    /// <summary>
    /// The All iterator uses the same address comparison and 16-byte stride as the Aif iterator.
    /// </summary>
    internal static bool IsSameAllCell(NativeInterop.PointerIteratorAll* self, NativeInterop.PointerIteratorAll* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Steps 16 bytes; for example, 0x2000 becomes 0x2010.
    /// </summary>
    internal static NativeInterop.PointerIteratorAll* AdvanceIterAll(NativeInterop.PointerIteratorAll* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Returns the current element address as OpaqueBlock110*; GetHandleAlj then reads that
    /// element's first word as a NativeCylinderItem.
    /// </summary>
    internal static NativeInterop.OpaqueBlock110* GetHandleAkv(NativeInterop.PointerIteratorAll* self)
    {
        return (NativeInterop.OpaqueBlock110*)*(long*)self;
    }

    /// <summary>
    /// The Alm iterator also compares stored addresses only.
    /// </summary>
    internal static bool IsSameAlmCell(NativeInterop.PointerIteratorAlm* self, NativeInterop.PointerIteratorAlm* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Adds 16 to the stored address and returns self.
    /// </summary>
    internal static NativeInterop.PointerIteratorAlm* AdvanceIterAlm(NativeInterop.PointerIteratorAlm* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Returns the current element address as OpaqueBlock109*; GetHandleAlk reads its first word as
    /// a NativeCylinderEntry.
    /// </summary>
    internal static NativeInterop.OpaqueBlock109* GetHandleAlb(NativeInterop.PointerIteratorAlm* self)
    {
        return (NativeInterop.OpaqueBlock109*)*(long*)self;
    }

    [SecuritySafeCritical]
    internal static PushPullMethodViewModel GetManagedHandleAkd(GcHandleSlotAlp* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (PushPullMethodViewModel)target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAkd(GcHandleSlotAlp* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Reads the first word of NativeBlock76 as a NativeBlockSmall30 pointer; MoveAlqPair moves
    /// NativeRecord054 as this block type.
    /// </summary>
    internal static NativeBlockSmall30* GetInteropHandleAkt(NativeInterop.NativeBlock76* self)
    {
        return (NativeBlockSmall30*)*(long*)self;
    }

    [SecuritySafeCritical]
    internal static PointDefinitionMethodViewModel GetManagedHandleAkj(GcHandleSlotAlt* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (PointDefinitionMethodViewModel)target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAkj(GcHandleSlotAlt* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Reads the first word of NativeBlock75 as a NativeBlockSmall29 pointer.
    /// </summary>
    internal static NativeBlockSmall29* GetInteropHandleAkz(NativeInterop.NativeBlock75* self)
    {
        return (NativeBlockSmall29*)*(long*)self;
    }

    /// <summary>
    /// Same first-word read as GetPointDefinitionMethodAkp, since MoveAlgPair treats OpaqueBlock76
    /// as a Block16BZ.
    /// </summary>
    internal static IPrimitiveCylinderManager.IEditablePointDefinitionMethod* GetPointDefinitionMethodAlg(NativeInterop.Block16BZ* self)
    {
        return (IPrimitiveCylinderManager.IEditablePointDefinitionMethod*)*(long*)self;
    }

    /// <summary>
    /// Same first-word read as GetPushPullMethodAko, since MoveAlhPair treats OpaqueBlock77 as a
    /// Block16CA.
    /// </summary>
    internal static IPrimitiveCylinderManager.IEditablePushPullMethod* GetPushPullMethodAlh(NativeInterop.Block16CA* self)
    {
        return (IPrimitiveCylinderManager.IEditablePushPullMethod*)*(long*)self;
    }

    internal static void NoOpAllPair(NativeInterop.PointerIteratorAll* self, NativeInterop.PointerIteratorAll* _Right)
    {
    }

    internal static void NoOpAlmPair(NativeInterop.PointerIteratorAlm* self, NativeInterop.PointerIteratorAlm* _Right)
    {
    }

    /// <summary>
    /// Forwards to MoveSizedBlock030 with both addresses reinterpreted.
    /// </summary>
    internal static void MoveAlnPair(NativeInterop.NativeBlock008* self, NativeInterop.NativeBlock008* _Other)
    {
        MoveSizedBlock030((NativeInterop.SizedBlock030*)self, (NativeInterop.SizedBlock030*)_Other);
    }

    internal static void MoveAloPair(NativeInterop.NativeBlock007* self, NativeInterop.NativeBlock007* _Other)
    {
        MoveSizedBlock029((NativeInterop.SizedBlock029*)self, (NativeInterop.SizedBlock029*)_Other);
    }

    /// <summary>
    /// Stores a strong handle to the view model in the slot and overwrites any earlier value.
    /// </summary>
    internal static GcHandleSlotAlp* AllocateAkdHandle(GcHandleSlotAlp* self, PushPullMethodViewModel value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc(value);
        return self;
    }

    internal static void MoveAlqPair(NativeInterop.NativeRecord054* self, NativeInterop.NativeRecord054* _Other)
    {
        MoveNativeBlock76((NativeInterop.NativeBlock76*)self, (NativeInterop.NativeBlock76*)_Other);
    }

    internal static void MoveAlsPair(NativeInterop.NativeBlock006* self, NativeInterop.NativeBlock006* _Other)
    {
        MoveSizedBlock028((NativeInterop.SizedBlock028*)self, (NativeInterop.SizedBlock028*)_Other);
    }

    /// <summary>
    /// Same handle storage as AllocateAkdHandle, for PointDefinitionMethodViewModel.
    /// </summary>
    internal static GcHandleSlotAlt* AllocateAkjHandle(GcHandleSlotAlt* self, PointDefinitionMethodViewModel value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc(value);
        return self;
    }

    /// <summary>
    /// Forwards to MoveNativeBlock75, the block GetInteropHandleAkz reads.
    /// </summary>
    internal static void MoveAluPair(NativeInterop.NativeRecord053* self, NativeInterop.NativeRecord053* _Other)
    {
        MoveNativeBlock75((NativeInterop.NativeBlock75*)self, (NativeInterop.NativeBlock75*)_Other);
    }

    internal static void MoveAlgPair(NativeInterop.OpaqueBlock76* self, NativeInterop.OpaqueBlock76* _Other)
    {
        MoveBlock16BZ((NativeInterop.Block16BZ*)self, (NativeInterop.Block16BZ*)_Other);
    }

    internal static void MoveAlhPair(NativeInterop.OpaqueBlock77* self, NativeInterop.OpaqueBlock77* _Other)
    {
        MoveBlock16CA((NativeInterop.Block16CA*)self, (NativeInterop.Block16CA*)_Other);
    }

    internal static void MoveAliPair(NativeInterop.OpaqueBlock78* self, NativeInterop.OpaqueBlock78* _Other)
    {
        MoveBlock16CB((NativeInterop.Block16CB*)self, (NativeInterop.Block16CB*)_Other);
    }

    [SecuritySafeCritical]
    internal static ViewModelBase2 GetManagedHandleAjw(SlotInlet* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (ViewModelBase2)target;
    }
    [SecuritySafeCritical]
    internal static ViewModelBase2 GetManagedHandleAjwAlt(SlotInlet* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (ViewModelBase2)target;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotInlet* SetManagedHandleAjw(SlotInlet* self, ViewModelBase2 value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAjw(SlotInlet* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Allocates a strong handle to the ViewModelBase2 value and overwrites the slot.
    /// </summary>
    internal static SlotInlet* AllocateAjwHandle(SlotInlet* self, ViewModelBase2 value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc((object)value);
        return self;
    }

    [SecuritySafeCritical]
    internal static NativeModelViewModel GetManagedHandleAkb(SlotHaze* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeModelViewModel)target;
    }

    [SecuritySafeCritical]
    internal static NativeModelViewModel GetManagedHandleAkbAlt(SlotHaze* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativeModelViewModel)target;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotHaze* SetManagedHandleAkb(SlotHaze* self, NativeModelViewModel value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAkb(SlotHaze* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }
    internal static SlotHaze* AllocateAkbHandle(SlotHaze* self, NativeModelViewModel value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc((object)value);
        return self;
    }
    [SecuritySafeCritical]
    internal static NativePointDefinitionViewModel GetManagedHandleAkh(SlotGrove* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativePointDefinitionViewModel)target;
    }
    [SecuritySafeCritical]
    internal static NativePointDefinitionViewModel GetManagedHandleAkhAlt(SlotGrove* self)
    {
        object target = ((GCHandle)new IntPtr(*(long*)self)).Target;
        return (NativePointDefinitionViewModel)target;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static SlotGrove* SetManagedHandleAkh(SlotGrove* self, NativePointDefinitionViewModel value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
        handle.Target = (object)value;
        return self;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleAkh(SlotGrove* self)
    {
        ((GCHandle)new IntPtr(*(long*)self)).Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Allocates a strong handle; free any earlier handle in the slot first.
    /// </summary>
    internal static SlotGrove* AllocateAkhHandle(SlotGrove* self, NativePointDefinitionViewModel value)
    {
        *(long*)self = (long)(IntPtr)GCHandle.Alloc((object)value);
        return self;
    }

    internal static NativeInterop.OpaqueBlock76* IdentityAkpSlot(NativeInterop.OpaqueBlock76* _Arg)
    {
        return _Arg;
    }

    internal static NativeInterop.OpaqueBlock77* IdentityAkoSlot(NativeInterop.OpaqueBlock77* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the element's first word as a NativeCylinderEntry pointer, or null when that word is
    /// zero.
    /// </summary>
    internal static NativeCylinderEntry* GetHandleAlk(NativeInterop.OpaqueBlock109* self)
    {
        return (NativeCylinderEntry*)*(long*)self;
    }

    /// <summary>
    /// Reads the element's first word as a NativeCylinderItem pointer.
    /// </summary>
    internal static NativeCylinderItem* GetHandleAlj(NativeInterop.OpaqueBlock110* self)
    {
        return (NativeCylinderItem*)*(long*)self;
    }

    internal static NativeInterop.OpaqueBlock78* IdentityAklSlot(NativeInterop.OpaqueBlock78* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the first word of OpaqueBlock76 as a point-definition method pointer.
    /// </summary>
    internal static IPrimitiveCylinderManager.IEditablePointDefinitionMethod* GetPointDefinitionMethodAkp(NativeInterop.OpaqueBlock76* self)
    {
        return (IPrimitiveCylinderManager.IEditablePointDefinitionMethod*)*(long*)self;
    }

    internal static IPrimitiveCylinderManager.IEditablePushPullMethod* GetPushPullMethodAko(NativeInterop.OpaqueBlock77* self)
    {
        return (IPrimitiveCylinderManager.IEditablePushPullMethod*)*(long*)self;
    }

    internal static NativeInterop.OpaqueBlock110* IdentityAkvSlot(NativeInterop.OpaqueBlock110* _Arg)
    {
        return _Arg;
    }

    internal static NativeInterop.OpaqueBlock109* IdentityAlbSlot(NativeInterop.OpaqueBlock109* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Checks whether the word stored in the OpaqueBlock109 cell is zero.
    /// </summary>
    internal static bool IsNullAlb(NativeInterop.OpaqueBlock109* _Left, void* nullPointer)
    {
        return *(long*)_Left == 0L;
    }

    /// <summary>
    /// Same zero test for OpaqueBlock110 cells.
    /// </summary>
    internal static bool IsNullAkv(NativeInterop.OpaqueBlock110* _Left, void* nullPointer)
    {
        return *(long*)_Left == 0L;
    }

    /// <summary>
    /// Exchanges two NativeBlockLarge42 pointers through a temporary.
    /// </summary>
    internal static void SwapAknHandles(NativeBlockLarge42** _Left, NativeBlockLarge42** _Right)
    {
        NativeBlockLarge42* previous = (NativeBlockLarge42*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }

    /// <summary>
    /// Same exchange for NativeBlockLarge41 pointers.
    /// </summary>
    internal static void SwapAkrHandles(NativeBlockLarge41** _Left, NativeBlockLarge41** _Right)
    {
        NativeBlockLarge41* previous = (NativeBlockLarge41*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)previous;
    }
}
