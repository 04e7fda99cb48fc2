/*
 * Low-level helpers over 64-bit pointer slots that connect the managed UI to native geometry and
 * drafting objects. Most methods treat the first eight bytes of a block as a long. They store an
 * interface pointer there (the Init*Ref family, which returns the same block so calls can be
 * chained), read it back, swap two slots, or compare two slots by raw value. A second group sizes,
 * allocates and releases arrays of 8-, 88- and 112-byte elements through AllocateChecked and
 * DeallocateBytes, and caps each count so that the byte product fits in a ulong. A third group
 * keeps a managed view model reachable behind a GCHandle stored in a slot: AllocateGCHandle runs
 * first, GetManagedObject and SetManagedObject then read or retarget that handle, and FreeGCHandle
 * releases it and zeroes the slot. The remaining members are typed pass-throughs and empty destroy
 * routines that leave memory as it is.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using System.Windows.Markup;
using ManagedUI.Interop;

internal partial class Module1
{
    /// <summary>
    /// Copies the 64-bit pointer value held in source into _Obj. Only the slot changes and the node
    /// itself is not touched, so afterwards both slots refer to the same node.
    /// </summary>
    internal static unsafe void CopyPointerValue(NativeInterop.HashListNode** _Obj, NativeInterop.HashListNode** source)
    {
        *((long*)_Obj) = *((long*)source);
    }

    /// <summary>
    /// Exchanges the pointers held in two slots through a temporary. The pointees are not read or
    /// changed. If both arguments are the same slot, the value goes into temp and is written
    /// straight back, so the slot is left unchanged.
    /// </summary>
    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlock114** _Left, ManagedUI.Interop.NativeBlock114** _Right)
    {
        // The old left value has to be captured before the left slot is overwritten. Without temp,
        // both slots would end up holding the right-hand pointer.
        var temp = (ManagedUI.Interop.NativeBlock114*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlock114*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlock114*)temp);
    }

    /// <summary>
    /// Same three-step exchange for the 47 block type: read left, copy right into left, write the
    /// saved value into right.
    /// </summary>
    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlockLarge47** _Left, ManagedUI.Interop.NativeBlockLarge47** _Right)
    {
        var temp = (ManagedUI.Interop.NativeBlockLarge47*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge47*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge47*)temp);
    }

    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlock111** _Left, ManagedUI.Interop.NativeBlock111** _Right)
    {
        var temp = (ManagedUI.Interop.NativeBlock111*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlock111*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlock111*)temp);
    }

    /// <summary>
    /// Swaps the wrapping pointers by raw 64-bit value; no wrapper object is created, copied or
    /// released.
    /// </summary>
    internal static unsafe void SwapPointers(NativeInterop.NativeWrapping** _Left, NativeInterop.NativeWrapping** _Right)
    {
        var temp = (NativeInterop.NativeWrapping*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((NativeInterop.NativeWrapping*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((NativeInterop.NativeWrapping*)temp);
    }

    /// <summary>
    /// Control block pointers are exchanged the same way, so any state that hangs off them moves
    /// together with the pointer.
    /// </summary>
    internal static unsafe void SwapPointers(NativeInterop.ControlBlock** _Left, NativeInterop.ControlBlock** _Right)
    {
        var temp = (NativeInterop.ControlBlock*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((NativeInterop.ControlBlock*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((NativeInterop.ControlBlock*)temp);
    }

    /// <summary>
    /// Exchange for spline-blend parameter interface pointers. Only slot contents move and no
    /// interface method is called, so nothing is added or released on the interfaces.
    /// </summary>
    internal static unsafe void SwapPointers(IWireframeSplineBlendedParameters** _Left, IWireframeSplineBlendedParameters** _Right)
    {
        var temp = (IWireframeSplineBlendedParameters*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((IWireframeSplineBlendedParameters*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((IWireframeSplineBlendedParameters*)temp);
    }

    internal static unsafe void SwapPointers(ISurfaceBlendSplineParameters** _Left, ISurfaceBlendSplineParameters** _Right)
    {
        var temp = (ISurfaceBlendSplineParameters*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ISurfaceBlendSplineParameters*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ISurfaceBlendSplineParameters*)temp);
    }

    /// <summary>
    /// Last of this run of swaps: endpoint-condition interface pointers trade places in the two
    /// slots.
    /// </summary>
    internal static unsafe void SwapPointers(IWireframeSplineEndpointCondition** _Left, IWireframeSplineEndpointCondition** _Right)
    {
        var temp = (IWireframeSplineEndpointCondition*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((IWireframeSplineEndpointCondition*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((IWireframeSplineEndpointCondition*)temp);
    }

    /// <summary>
    /// Converts a node count into a byte size at 88 bytes per node. The cap 209622091746699450 is
    /// the largest count whose product stays within ulong: 209622091746699450 × 88 =
    /// 18446744073709551600, just under 18446744073709551615, and one more node would add 88 and
    /// wrap.
    /// </summary>
    internal static ulong GetNodeByteSize(ulong _Count)
    {
        if (209622091746699450 < _Count)
        {
            // Counts above the cap go to ThrowLengthError before the multiplication below is
            // reached.
            ThrowLengthError();
        }

        // Worked case: 4 nodes give 4 × 88 = 352 bytes.
        return _Count * (ulong)88;
    }

    /// <summary>
    /// Returns self unchanged, so the result aliases the caller's allocator rather than making a
    /// new one.
    /// </summary>
    internal static unsafe NativeInterop.AllocatorBase* PassThrough(NativeInterop.AllocatorBase* self, NativeInterop.AllocatorBase* unused)
    {
        return self;
    }

    internal static unsafe NativeInterop.AllocatorProxy* PassThrough(NativeInterop.AllocatorProxy* self, NativeInterop.AllocatorProxy* unused)
    {
        return self;
    }

    /// <summary>
    /// Empty body, so calling it releases nothing.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.EmptyDeleter* self)
    {
    }

    /// <summary>
    /// Writes the manager interface pointer into the first eight bytes of self and returns self, so
    /// the call can be used inside an expression. A null _Ptr_ leaves the slot holding 0. The
    /// Init*Ref methods that follow use the same store-and-return pattern for other interfaces.
    /// </summary>
    internal static unsafe NativeInterop.AlignNoteManagerRef* InitAlignNoteManagerRef(NativeInterop.AlignNoteManagerRef* self, IDraftingAlignNoteManager* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingAlignNoteManager*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.LeaderManagerRef* InitLeaderManagerRef(NativeInterop.LeaderManagerRef* self, IDraftingLeaderManager* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingLeaderManager*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.CrossHatchManagerRef* InitCrossHatchManagerRef(NativeInterop.CrossHatchManagerRef* self, IDraftingCrossHatchManager* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingCrossHatchManager*)_Ptr_);
        return self;
    }

    /// <summary>
    /// Stores the editable arrowhead-style interface pointer; the nested interface type only
    /// changes what the slot is declared to hold, not how it is written.
    /// </summary>
    internal static unsafe NativeInterop.ArrowheadStyleRef* InitArrowheadStyleRef(NativeInterop.ArrowheadStyleRef* self, IDraftingNoteManager.IEditableArrowheadStyle* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableArrowheadStyle*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.LeaderTypeRef* InitLeaderTypeRef(NativeInterop.LeaderTypeRef* self, IDraftingNoteManager.IEditableLeaderType* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableLeaderType*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.VerticalOriginRef* InitVerticalOriginRef(NativeInterop.VerticalOriginRef* self, IDraftingNoteManager.IEditableVerticalOrigin* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableVerticalOrigin*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.HorizontalOriginRef* InitHorizontalOriginRef(NativeInterop.HorizontalOriginRef* self, IDraftingNoteManager.IEditableHorizontalOrigin* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableHorizontalOrigin*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.MirrorAxisRef* InitMirrorAxisRef(NativeInterop.MirrorAxisRef* self, IDraftingNoteManager.IEditableMirrorAxis* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableMirrorAxis*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.DrawDirectionRef* InitDrawDirectionRef(NativeInterop.DrawDirectionRef* self, IDraftingNoteManager.IEditableDrawDirection* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableDrawDirection*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.TextJustificationRef* InitTextJustificationRef(NativeInterop.TextJustificationRef* self, IDraftingNoteManager.IEditableTextJustification* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableTextJustification*)_Ptr_);
        return self;
    }

    /// <summary>
    /// Note-type reference: the pointer goes into self's first eight bytes, and self is returned
    /// for chaining.
    /// </summary>
    internal static unsafe NativeInterop.NoteTypeRef* InitNoteTypeRef(NativeInterop.NoteTypeRef* self, IDraftingNoteManager.IEditableNoteType* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager.IEditableNoteType*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.DraftingNoteManagerRef* InitDraftingNoteManagerRef(NativeInterop.DraftingNoteManagerRef* self, IDraftingNoteManager* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IDraftingNoteManager*)_Ptr_);
        return self;
    }

    /// <summary>
    /// Hatch pattern reference slot, filled in the same way; the referenced object is not touched.
    /// </summary>
    internal static unsafe NativeInterop.HatchPatternRef* InitHatchPatternRef(NativeInterop.HatchPatternRef* self, IHatchPatternReference* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IHatchPatternReference*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.BoundingBoxManagerRef* InitBoundingBoxManagerRef(NativeInterop.BoundingBoxManagerRef* self, IBoundingBoxManager* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IBoundingBoxManager*)_Ptr_);
        return self;
    }

    /// <summary>
    /// Font reference slot. The stored value is exactly the address passed in, with no copy of the
    /// font object.
    /// </summary>
    internal static unsafe NativeInterop.FontRef* InitFontReference(NativeInterop.FontRef* self, IFontReference* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IFontReference*)_Ptr_);
        return self;
    }

    /// <summary>
    /// The wireframe blended-parameter pointer is written into the 112 blob's first eight bytes,
    /// and the rest of the blob is left as it was.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob112* InitWireframeBlendedRef(NativeInterop.NativeBlob112* self, IWireframeSplineBlendedParameters* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IWireframeSplineBlendedParameters*)_Ptr_);
        return self;
    }

    internal static unsafe NativeInterop.SurfaceBlendSplineRef* InitSurfaceBlendSplineRef(NativeInterop.SurfaceBlendSplineRef* self, ISurfaceBlendSplineParameters* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((ISurfaceBlendSplineParameters*)_Ptr_);
        return self;
    }

    /// <summary>
    /// Endpoint-condition pointer written into the 115 blob; a later GetEndpoint-style read of the
    /// same slot would return this exact address.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob115* InitEndpointConditionRef(NativeInterop.NativeBlob115* self, IWireframeSplineEndpointCondition* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((IWireframeSplineEndpointCondition*)_Ptr_);
        return self;
    }

    /// <summary>
    /// True whenever the slot holds any nonzero value. It tests only the stored number, not whether
    /// the object at that address is still alive.
    /// </summary>
    internal static unsafe bool IsNotNull(NativeInterop.OpaqueBlock62* self)
    {
        return !((*((long*)self)) == 0);
    }

    /// <summary>
    /// Reads the slot back as an entity reference pointer, the reverse of storing one there. A zero
    /// slot gives a null pointer.
    /// </summary>
    internal static unsafe IEntityReference* GetEntityReference(NativeInterop.Block16BL* self)
    {
        return (IEntityReference*)(void*)(*((long*)self));
    }

    /// <summary>
    /// Writes _Where into result, not into self, and returns result, so the caller-supplied storage
    /// is what carries the iterator position.
    /// </summary>
    internal static unsafe NativeInterop.IteratorTarget* InitIteratorTarget(NativeInterop.OpaqueBlock03* self, NativeInterop.IteratorTarget* result, NativeInterop.Block112A* _Where)
    {
        (*((long*)result)) = (long)(void*)((NativeInterop.Block112A*)_Where);
        return result;
    }

    /// <summary>
    /// Reinterprets the holder's address as an iterator base. No bytes are read or copied, so the
    /// result points at the same memory as self.
    /// </summary>
    internal static unsafe NativeInterop.IteratorBase* CastToIterator(NativeInterop.FloatPairHolder* self)
    {
        return (NativeInterop.IteratorBase*)(void*)self;
    }

    /// <summary>
    /// The hash comes entirely from the key through HashAllocatorKey.
    /// </summary>
    internal static unsafe ulong HashKeyValue(NativeInterop.KeyHasher* self, NativeInterop.AllocatorHandle* _Keyval)
    {
        return HashAllocatorKey(_Keyval);
    }

    /// <summary>
    /// Same as InitIteratorTarget but for hash list nodes: the node address goes into result, and
    /// result is returned.
    /// </summary>
    internal static unsafe NativeInterop.NodePointer* InitPointerTo(NativeInterop.NodeAllocatorOwner* self, NativeInterop.NodePointer* result, NativeInterop.HashListNode* _Where)
    {
        (*((long*)result)) = (long)(void*)((NativeInterop.HashListNode*)_Where);
        return result;
    }

    /// <summary>
    /// Releases _Count × 88 bytes, the per-node stride that GetNodeByteSize uses; for example, 3
    /// nodes release 264 bytes.
    /// </summary>
    internal static unsafe void DeallocateBlock(NativeInterop.NodeAllocator* _Al, NativeInterop.HashListNode* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * (ulong)88);
    }

    /// <summary>
    /// Pointer reinterpretation only: the returned view starts at the holder's own address.
    /// </summary>
    internal static unsafe NativeInterop.NodeView* CastToNode(NativeInterop.NodeHolder* self)
    {
        return (NativeInterop.NodeView*)(void*)self;
    }

    internal static unsafe ulong HashObservableKey(NativeInterop.ObservableHasher* self, IObservableModel** _Keyval)
    {
        return HashObservable(_Keyval);
    }

    /// <summary>
    /// This and the following DestroyNothing overloads have empty bodies, so calling them neither
    /// frees nor changes the block.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_05* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_09* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_07* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_10* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_13* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_17* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_12* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_14* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_11* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_16* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_15* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_18* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_33* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_01* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_32* self)
    {
    }

    /// <summary>
    /// Also an empty body: a queued shard passed here is left exactly as it was.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.QueuedShard* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlock24_46* self)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.QueuedLane* self)
    {
    }

    /// <summary>
    /// Takes an element pointer but, like the other DestroyNothing overloads, does nothing.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.Block16R* self, NativeInterop.Block112A* _Ptr)
    {
    }

    /// <summary>
    /// Reads the holder's first four bytes as a float.
    /// </summary>
    internal static unsafe float GetFloatValue(NativeInterop.FloatValueHolder* self)
    {
        return (*((float*)self));
    }

    /// <summary>
    /// Receives a hash list node and performs no action on it.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.Block16O* self, NativeInterop.HashListNode* _Ptr)
    {
    }

    /// <summary>
    /// Returns the same cap that GetNodeByteSize checks, so a size test against this value and the
    /// 88-byte sizing agree on the limit.
    /// </summary>
    internal static unsafe ulong GetMaxNodeCount(NativeInterop.NodeAllocatorOwner* self)
    {
        return 209622091746699450;
    }

    /// <summary>
    /// Same computation as DeallocateBlock above: _Count × 88 bytes passed to DeallocateBytes.
    /// </summary>
    internal static unsafe void DeallocateBlock2(NativeInterop.NodeAllocator* self, NativeInterop.HashListNode* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * (ulong)88);
    }

    internal static unsafe ulong HashObservableKey(IObservableModel** _Keyval)
    {
        return HashObservable(_Keyval);
    }

    /// <summary>
    /// Reads the target recorded by InitClearGuard. A zero slot means no target was stored.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(NativeInterop.FloatValueHolder._Clear_guard* self)
    {
        var guardTarget = (ulong)(*(long*)self);
        // ClearGuardTarget runs only for a nonzero stored pointer, so a guard initialised with
        // null releases to no effect.
        if (guardTarget != 0)
        {
            ClearGuardTarget(guardTarget);
        }
    }

    /// <summary>
    /// Records the target's address in the guard slot; ReleaseClearGuard later reads this slot to
    /// decide whether to clear.
    /// </summary>
    internal static unsafe NativeInterop.FloatValueHolder._Clear_guard* InitClearGuard(NativeInterop.FloatValueHolder._Clear_guard* self, NativeInterop.FloatValueHolder* _Target_)
    {
        (*((long*)self)) = (long)(void*)((NativeInterop.FloatValueHolder*)_Target_);
        return self;
    }

    /// <summary>
    /// Uses a 112-byte stride; for example, 2 blocks release 224 bytes.
    /// </summary>
    internal static unsafe void DeallocateBlock(NativeInterop.Block112Allocator* self, NativeInterop.Block112A* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * (ulong)112);
    }

    /// <summary>
    /// 2305843009213693951 × 8 = 18446744073709551608, which fits in a ulong, so this matches the
    /// count limit AllocateNodes enforces for 8-byte elements.
    /// </summary>
    internal static unsafe ulong GetMaxElementCount(NativeInterop.VectorOwner* self)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// Returns the holder's address typed as a float pointer; the value is not copied.
    /// </summary>
    internal static unsafe float* CastToFloatPointer2(NativeInterop.FloatValueHolder* self)
    {
        return (float*)(void*)self;
    }

    internal static unsafe NativeInterop.NodeAllocator* CastToAllocator(NativeInterop.NodeAllocatorOwner* self)
    {
        return (NativeInterop.NodeAllocator*)(void*)self;
    }

    /// <summary>
    /// Same cap as GetMaxNodeCount on the allocator owner, so both views report one limit.
    /// </summary>
    internal static unsafe ulong GetMaxNodeCount(NativeInterop.NodeAllocator* unused)
    {
        return 209622091746699450;
    }

    /// <summary>
    /// Reinterprets the holder's address as a bucket allocator; no data moves.
    /// </summary>
    internal static unsafe NativeInterop.BucketAllocator* CastToHeadNode(NativeInterop.HeadNodeHolder* self)
    {
        return (NativeInterop.BucketAllocator*)(void*)self;
    }

    /// <summary>
    /// Allocates _Count eight-byte slots through AllocateChecked after a length check. For example,
    /// 16 slots request 128 bytes, and a count of 0 passes the check and requests 0 bytes.
    /// </summary>
    internal static unsafe NativeInterop.Block8Q* AllocateNodes(NativeInterop.BucketAllocator* self, ulong _Count)
    {
        // Using the same limit as GetMaxElementCount keeps _Count × 8 from wrapping past 2^64.
        if (2305843009213693951 < _Count)
        {
            ThrowLengthError();
        }

        return (NativeInterop.Block8Q*)AllocateChecked(_Count * (ulong)8);
    }

    /// <summary>
    /// Releases _Count × 8 bytes, the same arithmetic AllocateNodes used to size the request.
    /// </summary>
    internal static unsafe void DeallocateNodes(NativeInterop.BucketAllocator* self, NativeInterop.Block8Q* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * (ulong)8);
    }

    internal static unsafe NativeInterop.VectorAllocator* CastToVectorBase(NativeInterop.VectorHolder* self)
    {
        return (NativeInterop.VectorAllocator*)(void*)self;
    }

    /// <summary>
    /// Vector capacity limit, identical to the element-count cap used for 8-byte slots.
    /// </summary>
    internal static unsafe ulong GetMaxVectorCount(NativeInterop.VectorAllocator* unused)
    {
        return 2305843009213693951;
    }

    internal static unsafe NativeInterop.NodeAllocator* CastToAllocator(NativeInterop.AllocatorOwner* self)
    {
        return (NativeInterop.NodeAllocator*)(void*)self;
    }

    /// <summary>
    /// The 125 block's first four bytes are viewed as a float in place.
    /// </summary>
    internal static unsafe float* CastToFloatPointer(NativeInterop.NativeBlock4Bytes125* self)
    {
        return (float*)(void*)self;
    }

    /// <summary>
    /// Returns the negation of AreKeysEqual, so it is true exactly when the two keys compare
    /// unequal.
    /// </summary>
    internal static unsafe bool IsKeyLess(NativeInterop.NativeBlock4Bytes127* self, NativeInterop.AllocatorHandle* _Keyval1, NativeInterop.AllocatorHandle* _Keyval2)
    {
        return !AreKeysEqual(_Keyval1, _Keyval2);
    }

    /// <summary>
    /// Compares the two stored observable pointers by raw value: true when they refer to different
    /// objects, whatever those objects contain.
    /// </summary>
    internal static unsafe bool IsObservableNotEqual(NativeInterop.NativeBlock4Bytes125* self, IObservableModel** _Keyval1, IObservableModel** _Keyval2)
    {
        return !((*((long*)_Keyval1)) == (*((long*)_Keyval2)));
    }

    /// <summary>
    /// Copies the float from value into self's first four bytes and returns self.
    /// </summary>
    internal static unsafe NativeInterop.FloatCompressedPair* InitFloatValue(NativeInterop.FloatCompressedPair* self, NativeInterop._Zero_then_variadic_args_t tag, float* value)
    {
        (*((float*)self)) = (*((float*)value));
        return self;
    }

    internal static unsafe NativeInterop.NodeAllocator* PassThrough(NativeInterop.NodeAllocator* self, NativeInterop.AllocatorSource* unused)
    {
        return self;
    }

    /// <summary>
    /// Compares the first eight bytes of two different block types as raw 64-bit numbers, so
    /// equality means both hold the same pointer.
    /// </summary>
    internal static unsafe bool IsEqual(NativeInterop.OpaqueBlock70* _Left, NativeInterop.OpaqueBlock62* _Right)
    {
        return (*((long*)_Left)) == (*((long*)_Right));
    }

    internal static unsafe NativeInterop.ConstructArgs* PassThrough(NativeInterop.ConstructArgs* self)
    {
        return (NativeInterop.ConstructArgs*)(void*)self;
    }

    /// <summary>
    /// Empty body: no element in the range from _First to _Last is visited.
    /// </summary>
    internal static unsafe void DestroyRange(NativeInterop.Block8Q** _First, NativeInterop.Block8Q** _Last)
    {
    }

    /// <summary>
    /// Identity pass-through that returns the same observable slot address.
    /// </summary>
    internal static unsafe IObservableModel** PassThrough(IObservableModel** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the address of the observable pointer slot, not the observable itself, in self;
    /// GetObservableRef reads it back.
    /// </summary>
    internal static unsafe NativeInterop.Blob8A* InitObservableRef(NativeInterop.Blob8A* self, IObservableModel** value)
    {
        (*((long*)self)) = (long)(void*)((IObservableModel**)value);
        return self;
    }

    internal static unsafe void DestroyRange(NativeInterop.Block8N** _First, NativeInterop.Block8N** _Last)
    {
    }

    internal static unsafe NativeInterop.AllocatorSource* PassThrough(NativeInterop.AllocatorSource* _Arg)
    {
        return (NativeInterop.AllocatorSource*)(void*)_Arg;
    }

    /// <summary>
    /// Nothing is done to the node pointer slot passed in.
    /// </summary>
    internal static unsafe void DestroyNothing(NativeInterop.HashListNode** _Obj)
    {
    }

    internal static unsafe NativeInterop._Zero_then_variadic_args_t* PassThrough(NativeInterop._Zero_then_variadic_args_t* _Arg)
    {
        return (NativeInterop._Zero_then_variadic_args_t*)(void*)_Arg;
    }

    internal static unsafe float* PassThrough(float* _Arg)
    {
        return (float*)(void*)_Arg;
    }

    internal static unsafe NativeInterop.OpaqueBlock06* PassThrough(NativeInterop.OpaqueBlock06* _Val)
    {
        return (NativeInterop.OpaqueBlock06*)(void*)_Val;
    }

    /// <summary>
    /// Clears _Ptr by storing 0 through StorePointer.
    /// </summary>
    internal static unsafe void ResetPointer(NativeInterop.NodeAllocator* allocator, NativeInterop.OpaqueBlock06* _Ptr)
    {
        StorePointer(_Ptr, 0);
    }

    internal static unsafe NativeInterop.OpaqueBlock14* PassThrough(NativeInterop.OpaqueBlock14* _Val)
    {
        return (NativeInterop.OpaqueBlock14*)(void*)_Val;
    }

    /// <summary>
    /// Hands the node to DestroyAllocatedNode; this method adds no steps of its own.
    /// </summary>
    internal static unsafe void ReleaseAllocatedNode(NativeInterop.Block112Allocator* allocator, NativeInterop.OpaqueBlock14* _Ptr)
    {
        DestroyAllocatedNode(_Ptr);
    }

    /// <summary>
    /// One-element case of the 112-byte release: exactly 112 bytes go back to DeallocateBytes.
    /// </summary>
    internal static unsafe void DeallocateNodeBlock(NativeInterop.Block112Allocator* _Al, NativeInterop.Block112A* _Ptr)
    {
        DeallocateBytes((void*)_Ptr, 112);
    }

    internal static unsafe NativeInterop.HashListNode** PassThrough(NativeInterop.HashListNode** _Val)
    {
        return _Val;
    }

    internal static unsafe NativeInterop.HashListNode** PassThrough2(NativeInterop.HashListNode** _Arg)
    {
        return (NativeInterop.HashListNode**)(void*)_Arg;
    }

    /// <summary>
    /// Copies the pointer in source into _Location and returns _Location, so a chained use sees the
    /// new value.
    /// </summary>
    internal static unsafe NativeInterop.HashListNode** AssignPointer(NativeInterop.HashListNode** _Location, NativeInterop.HashListNode** source)
    {
        (*((long*)_Location)) = (long)(void*)((NativeInterop.HashListNode**)(void*)(*(source)));
        return (NativeInterop.HashListNode**)(void*)_Location;
    }

    internal static unsafe ManagedUI.Interop.NativeBlock114** PassThrough(ManagedUI.Interop.NativeBlock114** _Arg)
    {
        return (ManagedUI.Interop.NativeBlock114**)(void*)_Arg;
    }

    internal static unsafe ManagedUI.Interop.NativeBlockLarge47** PassThrough(ManagedUI.Interop.NativeBlockLarge47** _Arg)
    {
        return (ManagedUI.Interop.NativeBlockLarge47**)(void*)_Arg;
    }

    internal static unsafe ManagedUI.Interop.NativeBlock111** PassThrough(ManagedUI.Interop.NativeBlock111** _Arg)
    {
        return (ManagedUI.Interop.NativeBlock111**)(void*)_Arg;
    }

    internal static unsafe NativeInterop.NativeWrapping** PassThrough(NativeInterop.NativeWrapping** _Arg)
    {
        return (NativeInterop.NativeWrapping**)(void*)_Arg;
    }

    internal static unsafe NativeInterop.ControlBlock** PassThrough(NativeInterop.ControlBlock** _Arg)
    {
        return (NativeInterop.ControlBlock**)(void*)_Arg;
    }

    internal static unsafe IWireframeSplineBlendedParameters** PassThrough(IWireframeSplineBlendedParameters** _Arg)
    {
        return (IWireframeSplineBlendedParameters**)(void*)_Arg;
    }

    internal static unsafe ISurfaceBlendSplineParameters** PassThrough(ISurfaceBlendSplineParameters** _Arg)
    {
        return (ISurfaceBlendSplineParameters**)(void*)_Arg;
    }

    internal static unsafe IWireframeSplineEndpointCondition** PassThrough(IWireframeSplineEndpointCondition** _Arg)
    {
        return (IWireframeSplineEndpointCondition**)(void*)_Arg;
    }

    /// <summary>
    /// Returns the pointer previously held in _Val after storing the value taken from _New_val. The
    /// old value is read first so that it survives the overwrite.
    /// </summary>
    internal static unsafe NativeInterop.HashListNode* ExchangePointer(NativeInterop.HashListNode** _Val, void** _New_val)
    {
        var previous = *(_Val);
        (*((long*)_Val)) = (long)(void*)((void*)(*(_New_val)));
        return (NativeInterop.HashListNode*)previous;
    }

    /// <summary>
    /// Same raw eight-byte copy as CopyPointerValue.
    /// </summary>
    internal static unsafe void CopyPointerValue2(NativeInterop.HashListNode** _Obj, NativeInterop.HashListNode** source)
    {
        (*((long*)_Obj)) = *((long*)source);
    }

    internal static unsafe NativeInterop.Block16O* PassThrough(NativeInterop.Block16O* _Val)
    {
        return (NativeInterop.Block16O*)(void*)_Val;
    }

    /// <summary>
    /// Range over 8-byte elements with an empty body, so the elements are left unchanged.
    /// </summary>
    internal static unsafe void DestroyRange(NativeInterop.Block8Q* _First, NativeInterop.Block8Q* _Last)
    {
    }

    internal static unsafe void DestroyNothing(NativeInterop.EmptyHolder* self)
    {
    }

    /// <summary>
    /// Releases _Count × 112 bytes; for example, 3 blocks release 336 bytes.
    /// </summary>
    internal static unsafe void DeallocateNodeBlock(NativeInterop.Block112Allocator* _Al, NativeInterop.Block112A* _Ptr, ulong _Count)
    {
        DeallocateBytes((void*)_Ptr, _Count * (ulong)112);
    }

    /// <summary>
    /// Reinterprets the float key holder as the key comparer at the same address.
    /// </summary>
    internal static unsafe NativeInterop.KeyComparer* CastToFloatHolder(NativeInterop.FloatKeyHolder* self)
    {
        return (NativeInterop.KeyComparer*)(void*)self;
    }

    /// <summary>
    /// Equality is decided entirely by AreKeysEqual on the two handles.
    /// </summary>
    internal static unsafe bool IsKeyEqual(NativeInterop.KeyComparer* self, NativeInterop.AllocatorHandle* _Left, NativeInterop.AllocatorHandle* _Right)
    {
        return AreKeysEqual(_Left, _Right);
    }

    internal static unsafe NativeInterop.ObservableComparer* CastToFloatHolder(NativeInterop.FloatCompressedPair* self)
    {
        return (NativeInterop.ObservableComparer*)(void*)self;
    }

    /// <summary>
    /// Equal when both slots hold the same pointer value, which is object identity rather than
    /// content.
    /// </summary>
    internal static unsafe bool IsObservableEqual(NativeInterop.ObservableComparer* self, IObservableModel** _Left, IObservableModel** _Right)
    {
        return (*((long*)_Left)) == (*((long*)_Right));
    }

    /// <summary>
    /// 164703072086692425 × 112 = 18446744073709551600, which fits in a ulong, and one more block
    /// would wrap; for example, 5 blocks request 560 bytes.
    /// </summary>
    internal static unsafe NativeInterop.Block112A* AllocateNodeBlock(NativeInterop.Block112Allocator* self, ulong _Count)
    {
        if (164703072086692425 < _Count)
        {
            ThrowLengthError();
        }

        return (NativeInterop.Block112A*)AllocateChecked(_Count * (ulong)112);
    }

    /// <summary>
    /// Comparer-free form of IsKeyEqual, again delegating to AreKeysEqual.
    /// </summary>
    internal static unsafe bool IsKeyEqual(NativeInterop.AllocatorHandle* _Left, NativeInterop.AllocatorHandle* _Right)
    {
        return AreKeysEqual(_Left, _Right);
    }

    internal static unsafe NativeInterop.VectorAllocator* PassThrough(NativeInterop.VectorAllocator* self, NativeInterop.AllocatorSource* unused)
    {
        return (NativeInterop.VectorAllocator*)(void*)self;
    }

    internal static unsafe NativeInterop.piecewise_construct_t* PassThrough(NativeInterop.piecewise_construct_t* _Arg)
    {
        return (NativeInterop.piecewise_construct_t*)(void*)_Arg;
    }

    internal static unsafe NativeInterop.ConstructArgs* PassThrough2(NativeInterop.ConstructArgs* _Arg)
    {
        return (NativeInterop.ConstructArgs*)(void*)_Arg;
    }

    internal static unsafe NativeInterop.Block112A** PassThrough(NativeInterop.Block112A** _Arg)
    {
        return (NativeInterop.Block112A**)(void*)_Arg;
    }

    internal static unsafe bool* PassThrough(bool* _Arg)
    {
        return (bool*)(void*)_Arg;
    }

    /// <summary>
    /// Same store as InitObservableRef: the address of the observable slot is kept in the tuple's
    /// first eight bytes.
    /// </summary>
    internal static unsafe NativeInterop.Blob8A* InitObservableTuple(NativeInterop.Blob8A* self, IObservableModel** _This_arg)
    {
        (*((long*)self)) = (long)(void*)((IObservableModel**)_This_arg);
        return self;
    }

    internal static unsafe NativeInterop.Blob8A* PassThrough(NativeInterop.Blob8A* _Arg)
    {
        return (NativeInterop.Blob8A*)(void*)_Arg;
    }

    /// <summary>
    /// Forwards to ConstructPiecewise, which builds the element at _Ptr from first and second.
    /// </summary>
    internal static unsafe void ConstructInPlace(NativeInterop.NodeAllocator* allocator, NativeInterop.OpaqueBlock06* _Ptr, NativeInterop.piecewise_construct_t* piecewise, NativeInterop.Blob8A* first, NativeInterop.ConstructArgs* second)
    {
        ConstructPiecewise(_Ptr, piecewise, first, second);
    }

    internal static unsafe NativeInterop.HashListNode** PassThrough3(NativeInterop.HashListNode** _Arg)
    {
        return (NativeInterop.HashListNode**)(void*)_Arg;
    }

    /// <summary>
    /// Same zeroing as the ResetPointer overload that takes an allocator: StorePointer with 0.
    /// </summary>
    internal static unsafe void ResetPointer(NativeInterop.OpaqueBlock06* _Location)
    {
        StorePointer(_Location, 0);
    }

    internal static unsafe void DestroyNothing(NativeInterop.Block112A** _Obj)
    {
    }

    internal static unsafe NativeInterop.Block8N* PassThrough(NativeInterop.Block8N* _Arg)
    {
        return (NativeInterop.Block8N*)(void*)_Arg;
    }

    /// <summary>
    /// Returns its argument as-is.
    /// </summary>
    internal static unsafe NativeInterop.Block112A** PassThrough2(NativeInterop.Block112A** _Val)
    {
        return _Val;
    }

    internal static unsafe NativeInterop.HashListNode** PassThrough4(NativeInterop.HashListNode** _Arg)
    {
        return (NativeInterop.HashListNode**)(void*)_Arg;
    }

    /// <summary>
    /// Same as AssignPointer: _Location receives source's pointer and is returned.
    /// </summary>
    internal static unsafe NativeInterop.HashListNode** AssignPointer2(NativeInterop.HashListNode** _Location, NativeInterop.HashListNode** source)
    {
        (*((long*)_Location)) = (long)(void*)((NativeInterop.HashListNode**)(void*)(*(source)));
        return (NativeInterop.HashListNode**)(void*)_Location;
    }

    /// <summary>
    /// Byte size for 112-byte blocks, using the same cap as AllocateNodeBlock; for example, 10
    /// blocks give 1120 bytes.
    /// </summary>
    internal static ulong GetNodeBlockByteSize(ulong _Count)
    {
        if (164703072086692425 < _Count)
        {
            // Called for any count above the cap, before the product could overflow.
            ThrowLengthError();
        }

        return _Count * (ulong)112;
    }

    /// <summary>
    /// Hands the releaser to ReleaseNodeStorage.
    /// </summary>
    internal static unsafe void ReleaseNode(NativeInterop.NodeReleaser* self)
    {
        ReleaseNodeStorage(self);
    }

    /// <summary>
    /// Iterator storage is released through ReleaseIteratorStorage.
    /// </summary>
    internal static unsafe void ReleaseIterator(NativeInterop.OpaqueBlock03* self)
    {
        ReleaseIteratorStorage(self);
    }

    /// <summary>
    /// Writes the same value as the other InitObservableTuple overload.
    /// </summary>
    internal static unsafe NativeInterop.Blob8A* InitObservableTuple(NativeInterop.Blob8A* self, NativeInterop._Exact_args_t tag, IObservableModel** _This_arg)
    {
        (*((long*)self)) = (long)(void*)((IObservableModel**)_This_arg);
        return self;
    }

    internal static unsafe NativeInterop.Block8N* PassThrough2(NativeInterop.Block8N* _Val)
    {
        return (NativeInterop.Block8N*)(void*)_Val;
    }

    internal static unsafe NativeInterop.Block8Q* PassThrough(NativeInterop.Block8Q* _Arg)
    {
        return (NativeInterop.Block8Q*)(void*)_Arg;
    }

    internal static unsafe NativeInterop.ConstructArgs* PassThrough(NativeInterop.ConstructArgs* self, NativeInterop._Exact_args_t unused)
    {
        return (NativeInterop.ConstructArgs*)(void*)self;
    }

    /// <summary>
    /// Stores the observable slot address in the 118 block's first eight bytes.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Bytes118* InitObservableRef(NativeInterop.NativeBlock8Bytes118* self, IObservableModel** _Arg)
    {
        (*((long*)self)) = (long)(void*)((IObservableModel**)(void*)_Arg);
        return self;
    }

    internal static unsafe NativeInterop.Block8Q* PassThrough2(NativeInterop.Block8Q* _Val)
    {
        return (NativeInterop.Block8Q*)(void*)_Val;
    }

    /// <summary>
    /// Reads back the pointer that InitObservableTuple wrote into the tuple's first slot and
    /// returns it as a pointer to the observable slot.
    /// </summary>
    internal static unsafe IObservableModel** GetObservableRef(NativeInterop.Blob8A* _Tuple)
    {
        return (IObservableModel**)(void*)(*((IObservableModel***)_Tuple));
    }

    internal static unsafe NativeInterop.AllocatorArg* PassThrough(NativeInterop.AllocatorArg* self)
    {
        return (NativeInterop.AllocatorArg*)(void*)self;
    }

    /// <summary>
    /// Sets the stored float to 0.0 and returns self.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock4Bytes127* ZeroFloatValue(NativeInterop.NativeBlock4Bytes127* self)
    {
        (*((float*)self)) = 0;
        return (NativeInterop.NativeBlock4Bytes127*)(void*)self;
    }

    internal static unsafe float* CastToFloatPointer(NativeInterop.FloatHolder* self)
    {
        return (float*)(void*)self;
    }

    internal static unsafe float* CastToFloatPointer(NativeInterop.NativeBlock4Bytes127* self)
    {
        return (float*)(void*)self;
    }

    internal static unsafe NativeInterop.Blob8A* PassThrough2(NativeInterop.Blob8A* _Arg)
    {
        return (NativeInterop.Blob8A*)(void*)_Arg;
    }

    /// <summary>
    /// Copies one float from value into self; nothing else in self is written.
    /// </summary>
    internal static unsafe NativeInterop.FloatPairHolder* InitFloatValue(NativeInterop.FloatPairHolder* self, NativeInterop._Zero_then_variadic_args_t tag, NativeInterop._Zero_then_variadic_args_t* args, float* value)
    {
        (*((float*)self)) = (*((float*)value));
        return (NativeInterop.FloatPairHolder*)(void*)self;
    }

    /// <summary>
    /// Raw eight-byte copy of a 112-block pointer from source into _Obj.
    /// </summary>
    internal static unsafe void CopyPointerValue(NativeInterop.Block112A** _Obj, NativeInterop.Block112A** source)
    {
        (*((long*)_Obj)) = *((long*)source);
    }

    /// <summary>
    /// Copies the float from value into the key holder's first four bytes.
    /// </summary>
    internal static unsafe NativeInterop.FloatKeyHolder* InitFloatValue(NativeInterop.FloatKeyHolder* self, NativeInterop._Zero_then_variadic_args_t tag, float* value)
    {
        (*((float*)self)) = (*((float*)value));
        return (NativeInterop.FloatKeyHolder*)(void*)self;
    }

    internal static unsafe NativeInterop.Block112Allocator* PassThrough(NativeInterop.Block112Allocator* self, NativeInterop.AllocatorArg* unused)
    {
        return (NativeInterop.Block112Allocator*)(void*)self;
    }

    internal static unsafe NativeInterop.AllocatorArg* PassThrough2(NativeInterop.AllocatorArg* _Arg)
    {
        return (NativeInterop.AllocatorArg*)(void*)_Arg;
    }

    /// <summary>
    /// Block112A version of AssignPointer: copy, then return the destination slot.
    /// </summary>
    internal static unsafe NativeInterop.Block112A** AssignPointer(NativeInterop.Block112A** _Location, NativeInterop.Block112A** source)
    {
        (*((long*)_Location)) = (long)(void*)((NativeInterop.Block112A**)(void*)(*(source)));
        return (NativeInterop.Block112A**)(void*)_Location;
    }

    internal static unsafe NativeInterop.BucketAllocator* PassThrough(NativeInterop.BucketAllocator* self, NativeInterop.AllocatorArg* unused)
    {
        return (NativeInterop.BucketAllocator*)(void*)self;
    }

    /// <summary>
    /// Turns the 64-bit slot value back into a GCHandle and returns its target cast to the view
    /// model type. The slot must hold a value written by AllocateGCHandle. Converting a zero value
    /// throws InvalidOperationException, and a target of another type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel GetManagedObject(SlotNarrows* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel)handle.Target;
    }

    /// <summary>
    /// Same lookup as GetManagedObject for this slot type.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel GetManagedObject2(SlotNarrows* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel)handle.Target;
    }

    /// <summary>
    /// Retargets the existing handle in place. The slot value stays the same, no new handle is
    /// allocated, and value stays reachable through that handle from now on.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe SlotNarrows* SetManagedObject(SlotNarrows* self, ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel value)
    {
        System.Runtime.InteropServices.GCHandle handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Target = value as object;
        return self;
    }

    /// <summary>
    /// Frees the handle first and then writes 0 into the slot, so the slot no longer carries the
    /// released handle's value.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeGCHandle(SlotNarrows* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (GCHandle)new System.IntPtr(*((long*)self));
        // After Free, the value that was in the slot no longer refers to a live handle, which is
        // why the slot is zeroed on the next line.
        handle.Free();
        (*((long*)self)) = (long)(void*)((void*)0);
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps value reachable until FreeGCHandle runs, and stores
    /// the handle's IntPtr in the slot. Whatever the slot held before is overwritten, not freed.
    /// </summary>
    internal static unsafe SlotNarrows* AllocateGCHandle(SlotNarrows* self, ManagedUI.Interop.SurfaceBlendSplineParametersModelViewModel value)
    {
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value as object);
        (*((long*)self)) = (long)(void*)((void*)handle);
        return self;
    }

    /// <summary>
    /// Stores the large 47 block pointer in self's first eight bytes and returns self.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock109* InitInteropRef(NativeInterop.NativeBlock109* self, ManagedUI.Interop.NativeBlockLarge47* _Ptr_)
    {
        (*((long*)self)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge47*)_Ptr_);
        return (NativeInterop.NativeBlock109*)self;
    }

    internal static unsafe void DestroyNothing(NativeInterop.NativeBlobSixtyThree* self)
    {
    }

    /// <summary>
    /// Reinterprets the proxy interface pointer as a cell at the same address.
    /// </summary>
    internal static unsafe NativeInterop.NativeCellGarnet* CastToProxyNode(ISurfaceBlendThreeFilletsManagerProxy* self)
    {
        return (NativeInterop.NativeCellGarnet*)self;
    }

    /// <summary>
    /// Reads the slot as a three-fillets manager pointer; a zero slot gives null.
    /// </summary>
    internal static unsafe ISurfaceBlendThreeFilletsManager* GetSurfaceBlendManagerRef(NativeInterop.NativeBlock054* self)
    {
        return (ISurfaceBlendThreeFilletsManager*)(void*)(*((long*)self));
    }

    /// <summary>
    /// Two iterators are equal when they hold the same position value.
    /// </summary>
    internal static unsafe bool IsIteratorEqual(NativeInterop.ProxyIterator* self, NativeInterop.ProxyIterator* _Right)
    {
        return (*((long*)self)) == (*((long*)_Right));
    }

    /// <summary>
    /// Steps the stored position forward by 16 bytes, walking elements laid out 16 bytes apart; for
    /// example, a stored 4096 becomes 4112.
    /// </summary>
    internal static unsafe NativeInterop.ProxyIterator* AdvanceIterator(NativeInterop.ProxyIterator* self)
    {
        (*((long*)self)) = (*((long*)self)) + 16;
        return self;
    }

    /// <summary>
    /// Returns the current position as a pointer to the element; GetNodePointer then reads that
    /// element's first slot.
    /// </summary>
    internal static unsafe NativeInterop.OpaqueBlock111* GetIteratorNode(NativeInterop.ProxyIterator* self)
    {
        return (NativeInterop.OpaqueBlock111*)(void*)(*((long*)self));
    }

    /// <summary>
    /// Same handle-to-object lookup as for SlotNarrows, with the result cast to
    /// EditableValueViewModel.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.EditableValueViewModel GetManagedObject(SlotEditableValue* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.EditableValueViewModel)(handle.Target);
    }

    /// <summary>
    /// Frees the editable value's handle and zeroes the slot, in that order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeGCHandle(SlotEditableValue* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Free();
        (*((long*)self)) = (long)(void*)((void*)0);
    }

    /// <summary>
    /// Reads the 77 block's slot as a small 31 block pointer.
    /// </summary>
    internal static unsafe ManagedUI.Interop.NativeBlockSmall31* GetInteropNode(NativeInterop.NativeBlock77* self)
    {
        return (ManagedUI.Interop.NativeBlockSmall31*)(void*)(*((long*)self));
    }

    /// <summary>
    /// Reads the geometry type interface pointer from the 053 block's first eight bytes.
    /// </summary>
    internal static unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* GetGeometryTypeRef(NativeInterop.NativeBlock053* self)
    {
        return (ISurfaceBlendThreeFilletsManager.IEditableGeometryType*)(void*)(*((long*)self));
    }

    /// <summary>
    /// Lookup for the disposable view model handle; a zero slot throws when it is converted to a
    /// GCHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.DisposableViewModelBase GetManagedObject(SlotPlateau* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.DisposableViewModelBase)(handle.Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.DisposableViewModelBase GetManagedObject2(SlotPlateau* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.DisposableViewModelBase)(handle.Target);
    }

    /// <summary>
    /// Replaces the disposable view model behind the existing handle without changing the slot
    /// value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe SlotPlateau* SetManagedObject(SlotPlateau* self, ManagedUI.Interop.DisposableViewModelBase value)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Target = (object)(value);
        return self;
    }

    /// <summary>
    /// Releases the disposable view model's handle and clears the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeGCHandle(SlotPlateau* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Free();
        (*((long*)self)) = (long)(void*)((void*)0);
    }

    /// <summary>
    /// Allocates the handle for a disposable view model; any previous slot value is overwritten.
    /// </summary>
    internal static unsafe SlotPlateau* AllocateGCHandle(SlotPlateau* self, ManagedUI.Interop.DisposableViewModelBase value)
    {
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        (*((long*)self)) = (long)(void*)((void*)handle);
        return self;
    }

    internal static unsafe void DestroyNothing(NativeInterop.ProxyIterator* self, NativeInterop.ProxyIterator* _Right)
    {
    }

    /// <summary>
    /// Reinterprets both blocks as the sized 037 layout and hands the move to MoveAssignBlock037;
    /// self and _Other keep their addresses.
    /// </summary>
    internal static unsafe void MoveAssignNodes(NativeInterop.NativeBlock0152* self, NativeInterop.NativeBlock0152* _Other)
    {
        MoveAssignBlock037((NativeInterop.SizedBlock037*)self, (NativeInterop.SizedBlock037*)_Other);
    }

    /// <summary>
    /// Same forwarding pattern, using the 036 layout and MoveAssignBlock036.
    /// </summary>
    internal static unsafe void MoveAssignNodes(NativeInterop.NativeBlock0142* self, NativeInterop.NativeBlock0142* _Other)
    {
        MoveAssignBlock036((NativeInterop.SizedBlock036*)self, (NativeInterop.SizedBlock036*)_Other);
    }

    /// <summary>
    /// Allocates the editable value's handle and stores its IntPtr in the slot; GetManagedObject
    /// for SlotEditableValue depends on this having run.
    /// </summary>
    internal static unsafe SlotEditableValue* AllocateGCHandle(SlotEditableValue* self, ManagedUI.Interop.EditableValueViewModel value)
    {
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)(value));
        (*((long*)self)) = (long)(void*)((void*)handle);
        return self;
    }

    /// <summary>
    /// The record is moved as a 77 block through MoveAssignBlock77.
    /// </summary>
    internal static unsafe void MoveAssignNodes(NativeInterop.NativeRecord055* self, NativeInterop.NativeRecord055* _Other)
    {
        MoveAssignBlock77((NativeInterop.NativeBlock77*)self, (NativeInterop.NativeBlock77*)_Other);
    }

    /// <summary>
    /// Moves the cell as an 053 block; the geometry type pointer in its first slot is part of what
    /// MoveAssignBlock053 handles.
    /// </summary>
    internal static unsafe void MoveAssignNodes(NativeInterop.NativeCellFjord* self, NativeInterop.NativeCellFjord* _Other)
    {
        MoveAssignBlock053((NativeInterop.NativeBlock053*)self, (NativeInterop.NativeBlock053*)_Other);
    }

    /// <summary>
    /// Moves the cell as an 054 block, the layout whose first slot GetSurfaceBlendManagerRef reads.
    /// </summary>
    internal static unsafe void MoveAssignNodes(NativeInterop.NativeCellGarnet* self, NativeInterop.NativeCellGarnet* _Other)
    {
        MoveAssignBlock054((NativeInterop.NativeBlock054*)self, (NativeInterop.NativeBlock054*)_Other);
    }

    /// <summary>
    /// Handle lookup for the SlotOasis view model; this needs a handle stored earlier by
    /// AllocateGCHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.NativeModelViewModel2 GetManagedObject(SlotOasis* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.NativeModelViewModel2)handle.Target;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe ManagedUI.Interop.NativeModelViewModel2 GetManagedObject2(SlotOasis* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        return (ManagedUI.Interop.NativeModelViewModel2)handle.Target;
    }

    /// <summary>
    /// Retargets the SlotOasis handle in place; the slot still holds the same handle value
    /// afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe SlotOasis* SetManagedObject(SlotOasis* self, ManagedUI.Interop.NativeModelViewModel2 value)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Target = value as object;
        return self;
    }

    /// <summary>
    /// Frees the SlotOasis handle, then zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeGCHandle(SlotOasis* self)
    {
        var handle = (GCHandle)new System.IntPtr(*((long*)self));
        handle.Free();
        (*((long*)self)) = (long)(void*)((void*)0);
    }

    /// <summary>
    /// Allocates and stores the SlotOasis handle; whatever the slot held before is overwritten.
    /// </summary>
    internal static unsafe SlotOasis* AllocateGCHandle(SlotOasis* self, ManagedUI.Interop.NativeModelViewModel2 value)
    {
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value as object);
        (*((long*)self)) = (long)(void*)((void*)handle);
        return self;
    }

    internal static unsafe NativeInterop.NativeCellFjord* PassThrough(NativeInterop.NativeCellFjord* _Arg)
    {
        return (NativeInterop.NativeCellFjord*)(void*)_Arg;
    }

    /// <summary>
    /// Reads the element's first slot as a proxy node pointer.
    /// </summary>
    internal static unsafe ProxyNode* GetNodePointer(NativeInterop.OpaqueBlock111* self)
    {
        return (ProxyNode*)(void*)(*((long*)self));
    }

    internal static unsafe NativeInterop.NativeCellGarnet* PassThrough(NativeInterop.NativeCellGarnet* _Arg)
    {
        return (NativeInterop.NativeCellGarnet*)(void*)_Arg;
    }

    /// <summary>
    /// Reads the geometry type pointer from a fjord cell, the same first-slot read used for the 053
    /// block.
    /// </summary>
    internal static unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* GetGeometryTypeRef(NativeInterop.NativeCellFjord* self)
    {
        return (ISurfaceBlendThreeFilletsManager.IEditableGeometryType*)(void*)(*((long*)self));
    }

    internal static unsafe NativeInterop.OpaqueBlock111* PassThrough(NativeInterop.OpaqueBlock111* _Arg)
    {
        return (NativeInterop.OpaqueBlock111*)(void*)_Arg;
    }

    /// <summary>
    /// True when the element's stored pointer is zero, meaning it holds no node.
    /// </summary>
    internal static unsafe bool IsNullIterator(NativeInterop.OpaqueBlock111* _Left, void* nullPointer)
    {
        return ((*((long*)_Left)) == 0);
    }

    /// <summary>
    /// Swaps two large 49 block pointers using the same save, copy and restore order as the swaps
    /// above.
    /// </summary>
    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlockLarge49** _Left, ManagedUI.Interop.NativeBlockLarge49** _Right)
    {
        var temp = (ManagedUI.Interop.NativeBlockLarge49*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge49*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge49*)temp);
    }

    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlockLarge48** _Left, ManagedUI.Interop.NativeBlockLarge48** _Right)
    {
        var temp = (ManagedUI.Interop.NativeBlockLarge48*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge48*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlockLarge48*)temp);
    }

    /// <summary>
    /// Swaps small 31 block pointers; swapping a slot with itself leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapPointers(ManagedUI.Interop.NativeBlockSmall31** _Left, ManagedUI.Interop.NativeBlockSmall31** _Right)
    {
        var temp = (ManagedUI.Interop.NativeBlockSmall31*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ManagedUI.Interop.NativeBlockSmall31*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ManagedUI.Interop.NativeBlockSmall31*)temp);
    }

    /// <summary>
    /// Exchanges geometry type interface pointers without calling into either interface.
    /// </summary>
    internal static unsafe void SwapPointers(ISurfaceBlendThreeFilletsManager.IEditableGeometryType** _Left, ISurfaceBlendThreeFilletsManager.IEditableGeometryType** _Right)
    {
        var temp = (ISurfaceBlendThreeFilletsManager.IEditableGeometryType*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ISurfaceBlendThreeFilletsManager.IEditableGeometryType*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ISurfaceBlendThreeFilletsManager.IEditableGeometryType*)temp);
    }

    /// <summary>
    /// Exchanges the manager pointers held in the two slots; neither manager object is read or
    /// changed.
    /// </summary>
    internal static unsafe void SwapPointers(ISurfaceBlendThreeFilletsManager** _Left, ISurfaceBlendThreeFilletsManager** _Right)
    {
        var temp = (ISurfaceBlendThreeFilletsManager*)(void*)(*(_Left));
        (*((long*)_Left)) = (long)(void*)((ISurfaceBlendThreeFilletsManager*)(void*)(*(_Right)));
        (*((long*)_Right)) = (long)(void*)((ISurfaceBlendThreeFilletsManager*)temp);
    }
}
