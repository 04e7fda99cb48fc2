using System.Runtime.InteropServices;

/// <summary>
/// A host collection of observable models as ManagedUI's proxy collections take it
/// (ProxyCollectionBase); no caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeCollection { }

/// <summary>
/// A host collection of hatch pattern references as HatchPatternReferenceCollection takes it; no
/// caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeHatchPatternCollection { }

/// <summary>
/// A host entity collection as the power surface view model hands it on
/// (InitializeEntityCollection); no caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntityCollectionNative { }

/// <summary>
/// The same collection as ModelProxyCollection takes it; no caller reads its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntityCollectionNativeBase { }
