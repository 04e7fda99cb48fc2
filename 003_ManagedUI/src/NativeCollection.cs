using System.Runtime.InteropServices;

/// <summary>
/// A host collection of observable models as ManagedUI's proxy collections take it
/// (ProxyCollectionBase); no caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeCollection { }
