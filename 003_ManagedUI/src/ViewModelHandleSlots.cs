/*
 * Declares twelve empty structs whose size StructLayout fixes at 8 bytes, so sizeof on each gives
 * 8 and a pointer to one addresses an 8-byte slot that holds one 64-bit value.
 */
using System.Runtime.InteropServices;

// The GCHandle slots of Module1 (AllocHandle, ReadHandleTarget, FreeHandle): each holds one
// GCHandle to a view model as a 64-bit value, 0 when empty.
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EditableViewModelHandle { }

/// <summary>
/// With no fields, only Size = 8 sets how big these structs are; changing it changes sizeof for
/// every code path that sizes memory by it, while the slot still holds a 64-bit value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LineNormalPointManagerHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeModelViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeModelViewModelHandle2 { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeValueViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OffsetDirectionViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PointDynamicManagerHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PolygonManagerHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RectangularShapesViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SilhouetteModelViewModelHandle { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SpacingMethodViewModelHandle { }
