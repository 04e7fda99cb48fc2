// Layouts of ManagedUI's own native blocks: each is reached only by pointer, its size fitting what
// the callers read and write through it.
using System.Runtime.InteropServices;

/// <summary>
/// An empty struct with sequential layout would take one byte, but the explicit Size of 8 makes
/// sizeof return 8. That leaves room for one 64-bit pointer, so a block allocated by its sizeof can
/// hold the single pointer that handle code writes by casting the block to a pointer-to-pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AngularDirectionEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ArcSymbolMethodEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ArrowDirectionEntry { }
/// <summary>
/// None of these layouts has fields, so nothing in them can be read by member access; callers must
/// cast the pointer. Changing a Size here changes only how many bytes an allocation sized by sizeof
/// covers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleSlotAii { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleSlotAlp { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleSlotAlt { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GeometryViewModelRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HvpModeEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LeaderStyleEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LeadersVisibleEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LegacySpacingEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModelViewModelRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlock025 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlockItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeCellQuartz { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeCylinderEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeCylinderItem { }
/// <summary>
/// NativeModel alone is public, so it may appear in public signatures; the other layouts are
/// internal and cannot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct NativeModel { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotDawn { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotEcho { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotEditableValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotFlint { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotGorge { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotGrove { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotHaze { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotInlet { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotNarrows { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotOasis { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SlotPlateau { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TangentDimensionEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TextDirectionEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TextOrientationEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ToleranceHeightMethodEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WitnessVisibleEntry { }

/// <summary>
/// This is a field-less tag type. Size = 1 is the size an empty struct gets anyway, so it carries
/// no data and serves only as a type.
/// </summary>
internal static class BlockPlacement
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct __clr_placement_new_t { }
}

/// <summary>
/// Each placement class nests its own struct under the same name, so the four are distinct types,
/// told apart only through their enclosing class.
/// </summary>
internal static class ConePlacement
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct __clr_placement_new_t { }
}

internal static class CylinderPlacement
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct __clr_placement_new_t { }
}

/// <summary>
/// This has the same one-byte tag shape as the placement classes above, here nested under
/// NativeRuntime.
/// </summary>
internal static class NativeRuntime
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct __clr_placement_new_t { }
}
