using System.Runtime.InteropServices;

/// <summary>
/// The native value NativeGeometryModelHandle points at (SurfaceViewModelBase.RawNativeModel); no
/// caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeGeometryModel { }
