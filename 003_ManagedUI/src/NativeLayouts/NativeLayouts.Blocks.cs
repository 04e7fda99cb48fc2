/*
 * Declares the opaque native layouts that the handle classes and Module1 reach only through typed
 * pointers. No struct has a field; StructLayout's Size alone fixes each one's sizeof, and the
 * handle constructors pass that sizeof to Module1.@new, so the declared size is the size that gets
 * allocated. A host-value handle writes the host pointer through a (T**) cast into the first eight
 * bytes and later frees the block with Module1.DeleteBlock. An observer handle nulls that field,
 * calls reset, and frees through Module1.DeleteObserverBlock. Module1's per-type Reset methods
 * take a pointer to one of these layouts and forward it to ClearSlot or ResetObserverSlot. Sizes
 * fall into three groups here: 16-byte blocks and records, 8-byte slots, iterators and padding,
 * and one 64-byte observer block.
 */
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    // The native blocks the handles and Module1 of this part point at. A handle block holds the
    // pointer it hands out in its first eight bytes; a slot or iterator is one pointer.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part01 { }

    /// <summary>
    /// With no fields, sizeof(Block16Part02) comes only from Size: 16. A constructor that does
    /// Module1.@new((ulong)sizeof(Block16Part02)) therefore asks for 16 bytes, and changing Size
    /// changes every such allocation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part02 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part04 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part05 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part06 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part07 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part09 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part10 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part11 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part12 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part14 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part15 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part16 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part17 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part19 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part20 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part23 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part24 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part25 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part26 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part27 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part28 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part29 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part32 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part33 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part34 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part35 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part36 { }

    /// <summary>
    /// This is the block of NativeEdgeHandle. Module1.ResetEdge forwards it with an OpaqueBlock109
    /// pointer to ResetObserverSlot. Both release paths of the handle pass it to
    /// DeleteObserverBlock, so the observer it owns is destroyed along with the block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part37 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part41 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part42 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part43 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part45 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part47 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part50 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part52 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part55 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part56 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part57 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part58 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part59 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part60 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part61 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part62 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part63 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part64 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part68 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part69 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part70 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part71 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part75 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part76 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part77 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part78 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part79 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part80 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part81 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part82 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part83 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part84 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part85 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part86 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part87 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part88 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part89 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part91 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part92 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part94 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part95 { }

    /// <summary>
    /// Module1.InitializeBlock builds this record in place through ConstructOwnedCell. The caller
    /// supplies the 16 bytes, the owned pointer lands at offset 0, and the same address comes back
    /// cast to Block16Part96*. Per that method's summary, bytes 8..15 end up zeroed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part96 { }

    /// <summary>
    /// This 16-byte layout is named rather than numbered, but it has the same shape as the numbered
    /// ones. Without fields, its bytes can be read or written only through a pointer cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct BrushTypeNative { }

    /// <summary>
    /// This is the block of NativeFacetSelection. The constructor allocates sizeof = 16 bytes and
    /// stores the ICADFacetSelection* at offset 0, leaving bytes 8..15 unwritten.
    /// ResetNativeFacetSelection passes it to ClearSlot. DeleteBlock frees only these 16 bytes; the
    /// selection stays the host's.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct FacetSelectionNative { }

    /// <summary>
    /// This starts the 8-byte layouts: one pointer wide in a 64-bit process, so
    /// sizeof(IteratorBlock129) is 8. The numbers 129..134 in the iterator names repeat in the
    /// PointerSlot names further down.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock129 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock130 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock131 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock132 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock133 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IteratorBlock134 { }

    /// <summary>
    /// This observer iterator and ModelObserverSlot after it are both 8 bytes. Neither declares the
    /// observer type it walks or holds, so that can be known only where a pointer to one of them is
    /// cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ModelObserverIteratorBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ModelObserverSlot { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob004 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob005 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob006 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob007 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob008 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob010 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob011 { }

    /// <summary>
    /// This is the block of NativeEditableNoteTypeHandle. The handle writes the
    /// IDraftingNoteManager.IEditableNoteType* into offset 0 of a 16-byte allocation.
    /// ResetEditableNoteType clears it through ClearSlot, and DeleteBlock frees the block without
    /// touching the note type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob012 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob013 { }

    /// <summary>
    /// This is the block of NativeDraftingNoteManagerHandle, allocated as sizeof(NativeBlob015) =
    /// 16 bytes. The constructor writes the IDraftingNoteManager* into bytes 0..7 and nothing into
    /// bytes 8..15. ResetDraftingNoteManager sends it to ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob015 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob016 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob017 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob019 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob023 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob025 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob027 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob028 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob034 { }

    /// <summary>
    /// This is the block of NativeHatchPatternHandle. Module1.ResetHatchPatternReference hands it
    /// to ClearSlot. Both release paths free it with DeleteBlock, which leaves the referenced
    /// pattern alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob035 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob037 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob045 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob046 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob047 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob050 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob052 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob053 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob054 { }

    /// <summary>
    /// This is the block of NativeGeometryModelHandle. Module1.ResetNativeGeometryModelHandle takes
    /// it by its fully qualified global:: name and forwards it to ClearSlot. It is a different type
    /// from the 8-byte NativeGeometryModel the handle points at.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob057 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob059 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob060 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob061 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob062 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob063 { }

    /// <summary>
    /// Module1 has two methods named ResetEditableGeometry: this block selects one and
    /// NativeBlob108 selects the other. Renaming or merging either layout type changes which
    /// overload a call binds to. Both methods end in ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob064 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob065 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob066 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob067 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob069 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob070 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob071 { }

    /// <summary>
    /// This is the block of NativeEditableGeometryHandle2. It holds the
    /// ISurfaceExtrudeManager.IEditableGeometryType* at offset 0 of a 16-byte allocation. It is
    /// cleared through ResetEditableGeometryType and freed by DeleteBlock on either release path.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob073 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob074 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob075 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob076 { }

    /// <summary>
    /// This is the block of NativeFillHolesHandle. ResetNativeFillHolesHandle clears it with
    /// ClearSlot, and the handle frees it with DeleteBlock. Its neighbour NativeBlob077, declared
    /// near the end, belongs to FillHolesGeometryTypeHandle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob078 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob082 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob083 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob084 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob088 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob089 { }

    /// <summary>
    /// This is the block of NativeEditableAttributesHandle. The
    /// ISurfaceFromSolidsManager.IEditableAttributesMethod* sits in bytes 0..7 of the sizeof = 16
    /// allocation. ResetNativeEditableAttributesHandle routes it to ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob090 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob091 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob092 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob093 { }

    /// <summary>
    /// This is the block of NativeEditableGeometryHandle5, holding an
    /// ISurfaceOffsetManager.IEditableGeometryType* first. It is cleared by
    /// ResetNativeEditableGeometryHandle5 and freed with DeleteBlock.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob094 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob095 { }

    /// <summary>
    /// This is the block of NativeEditableGeometryHandle3, holding an
    /// ISurfaceOverflowUVManager.IEditableGeometryType* at offset 0.
    /// ResetNativeEditableGeometryHandle3 clears it; DestroyHandle and FinalizeHandle both free it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob096 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob097 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob098 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob099 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob100 { }

    /// <summary>
    /// This is the block of NativeEditableGeometryHandle6, holding an
    /// ISurfaceRevolvedManager.IEditableGeometryType* at offset 0.
    /// Module1.ResetEditableGeometryHandle takes it under its short name and forwards it to
    /// ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob102 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob104 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob106 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob107 { }

    /// <summary>
    /// This is the block of NativeEditableGeometryHandle7, holding an
    /// ISurfaceSweptManager.IEditableGeometryType* at offset 0. It selects the
    /// ResetEditableGeometry overload that is not taken by NativeBlob064.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob108 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob109 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob110 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob111 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob112 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob113 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob115 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob116 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob117 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob119 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob120 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob121 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob122 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob124 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob130 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob134 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob135 { }

    /// <summary>
    /// These NativeBlock layouts are 8 bytes each, half the width of the NativeBlob and
    /// NativeRecord blocks. A pointer to one therefore covers a single pointer-sized value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0012 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock002 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0033 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0092 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0152 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0162 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0192 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0202 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0212 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock1312 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock1322 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock1332 { }

    /// <summary>
    /// The three-digit NativeRecord names are separate types from the two-digit ones.
    /// NativeRecord048 and NativeRecord48 share no identity even where both exist, so a pointer of
    /// one cannot be passed where the other is expected without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord048 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord049 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord050 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord056 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord062 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord063 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord066 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord067 { }

    /// <summary>
    /// NativeRecord068 is distinct from NativeRecord68, which is declared further down. Only the
    /// latter appears in the observer code: NativeEditableNoteTypeObserver allocates
    /// NativeRecord68.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord068 { }

    /// <summary>
    /// Like the other NativeRecords, this is 16 bytes with no fields. Code that holds one reads or
    /// writes it only through a pointer cast such as *(void**).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord10 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord100 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord101 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord102 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord103 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord104 { }

    /// <summary>
    /// This is the slot type that Module1.ResetModelObserver passes, with an OpaqueBlock043
    /// pointer, to ResetObserverSlot. ModelObserverHandle3 frees its own block with
    /// DeleteObserverBlock on both release paths.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord105 { }

    /// <summary>
    /// This is the slot type of Module1.ResetViewModelObserver, forwarded with an OpaqueBlock044
    /// pointer to ResetObserverSlot. ViewModelObserverHandle releases its block through
    /// DeleteObserverBlock.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord106 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord107 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord108 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord109 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord11 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord110 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord111 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord114 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord115 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord116 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord117 { }

    /// <summary>
    /// NativeHelixManagerHandle types its pPtr as this record and stores the
    /// IWireframeHelixManager* through a (IWireframeHelixManager**) cast. ResetHelixManager passes
    /// the record to ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord12 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord121 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1232 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1242 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1252 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1292 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord13 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1302 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1312 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1322 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord1332 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord134 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord15 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord16 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord17 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord18 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord19 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord2 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord20 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord21 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord22 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord23 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord26 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord27 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord28 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord29 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord3 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord32 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord33 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord34 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord35 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord36 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord37 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord38 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord39 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord40 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord41 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord42 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord43 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord44 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord46 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord47 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord49 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord5 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord50 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord51 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord52 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord53 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord54 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord6 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord60 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord61 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord63 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord64 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord66 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord67 { }

    /// <summary>
    /// This is the block of NativeEditableNoteTypeObserver. Its first field is nulled, then
    /// reset(ptr) reaches ResetEditableNoteTypeObserver with an OpaqueBlock006 pointer. Release
    /// goes through DeleteObserverBlock, which also destroys the observer the block owns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord68 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord69 { }

    /// <summary>
    /// This is the block of NativeDraftingNoteManagerObserver. Null is written to bytes 0..7 before
    /// reset(ptr) forwards the OpaqueBlock009 pointer to ResetObserverSlot through
    /// ResetDraftingNoteManagerObserver.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord71 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord72 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord73 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord74 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord75 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord79 { }

    /// <summary>
    /// NativeEditableGeometryHandle4 types its pPtr as this record and writes the
    /// IWireframeEllipseManager.IEditableGeometryType* through a pointer cast.
    /// ResetNativeEditableGeometryHandle4 names it with global:: and forwards it to ClearSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord8 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord80 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord81 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord83 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord84 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord85 { }

    /// <summary>
    /// This is the slot type of NativeHatchPatternObserver. Module1.ResetHatchPatternObserver
    /// forwards it with an OpaqueBlock024 pointer to ResetObserverSlot, and the handle frees it
    /// through DeleteObserverBlock.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord86 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord88 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord90 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord91 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord92 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord94 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord95 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord96 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord97 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord98 { }

    /// <summary>
    /// This is the slot type of NativeGeometryObserverHandle2. ResetNativeGeometryObserverHandle2
    /// names both it and OpaqueBlock037 with global:: before forwarding them to ResetObserverSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord99 { }

    /// <summary>
    /// The PaddingBlock layouts are 8 bytes each. Nothing in them is named, so they only reserve
    /// space wherever a pointer to one is used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock098 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock099 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock100 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock101 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock102 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock103 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock109 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock115 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock116 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock119 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock120 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PaddingBlock121 { }

    /// <summary>
    /// This iterator is paired with PointDynamicObserverSlot below; both are 8 bytes. The same
    /// iterator-and-slot pairing repeats for the polygon and the two rectangular observer families.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointDynamicObserverIteratorBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointDynamicObserverSlot { }

    /// <summary>
    /// PointerSlot129..134 carry the same numbers as IteratorBlock129..134 above and are also 8
    /// bytes wide.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot129 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot130 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot131 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot132 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot133 { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PointerSlot134 { }

    /// <summary>
    /// This is the polygon observer pair: the iterator here and PolygonObserverSlot below, both a
    /// single pointer wide.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PolygonObserverIteratorBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PolygonObserverSlot { }

    /// <summary>
    /// RectangularGeometryObserverIteratorBlock and its slot are separate types from the
    /// RectangularObserver pair that follows. A pointer to one pair cannot stand for the other
    /// without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RectangularGeometryObserverIteratorBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RectangularGeometryObserverSlot { }

    /// <summary>
    /// This is the last iterator-and-slot pair, each 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RectangularObserverIteratorBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RectangularObserverSlot { }

    // 64-byte observer blocks (NativeBlock.Destroy, NativeBuffer64.DisposeNative): a
    // ManagedObserver at their head.
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct NativeObserverBlock { }

    // The block of the handles this part adds (ArrowNativeModel, ...): the pointer first.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct HandleBlock { }

    /// <summary>
    /// The blocks from here on are declared out of name order but follow the same 16-byte rule.
    /// Among them, NativeBlob077 is the block of FillHolesGeometryTypeHandle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part21 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob024 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob049 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob068 { }

    /// <summary>
    /// This is the block of FillHolesGeometryTypeHandle. ResetFillHolesGeometryTypeHandle clears it
    /// through ClearSlot. Both release paths free it with DeleteBlock and then null pPtr, so a
    /// second release passes null rather than a freed address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob077 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob080 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob101 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob114 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob118 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlob125 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord14 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord7 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord9 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part18 { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Part48 { }

    /// <summary>
    /// NativeRecord62 is distinct from NativeRecord062, declared earlier, just as NativeRecord63 is
    /// from NativeRecord063. The zero-padded and unpadded names mark different types of the same
    /// 16-byte shape.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord62 { }
}
