/*
 * Empty value types with a fixed declared size give the handles and Module1 helpers typed pointers
 * to native objects, without exposing any of their fields to managed code. StructLayout with an
 * explicit Size sets what sizeof reports for each of them, even though none declares a field. The
 * types carry no behaviour of their own. Their pointers are created, reset and deleted by the
 * handle classes and the Module1 functions that take them.
 */
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    // The native observers (and the proxy wrapping, NativeModelRecord) that the handles of this
    // part own, named as their handles name them: each has the layout of
    // NativeLayouts.ManagedObserver and is released through Module1.DeleteObserver.
    // NativeManagerRecord is the bounding box manager handle's block (the manager pointer first).
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct BoundingBoxObserverImpl { }

    /// <summary>
    /// This is the pointer type that ModelProxyCollection reads from its observer handle and hands
    /// to Module1.DeleteCollectionObserver during teardown.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct CollectionObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct LinePlacementObserverBlock { }

    /// <summary>
    /// Shares its simple name with the global ModelObserverImpl handle class. Code outside this
    /// namespace therefore writes ManagedUI.Interop.ModelObserverImpl, as the observer handles'
    /// constructors and reset methods do.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ModelObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeBlendedInput { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeBlendedObserverCallbacks { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeCurvesObserverCallbacks { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeEndpointConditionInput { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeGeometryObserverCallbacks { }

    /// <summary>
    /// At 16 bytes, this is the only size in this set that differs from 24. Changing either value
    /// changes what sizeof reports for any allocation or pointer step based on these types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeManagerRecord { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeManualObserverCallbacks { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeModelObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeModelRecord { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeObserverCallbacks { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeObserverCallbacks2 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeObserverPointer { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativePointDynamicObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativePolygonObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeSimplifyObserverCallbacks { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeSpiralObserverCallback { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeSplineEditObserverCallback { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeTable { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct PointPositionHandleType { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct PointSegmentCallback { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct PointSegmentValue { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct RectangularGeometryObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct RectangularObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct WireframeTurnObserverNative { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct HatchPatternWrapping { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct HatchPatternCollectionObserverImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct CrossHatchModelObserverImpl { }

    /// <summary>
    /// Like every type here it has no fields, so managed code reads nothing through its pointer
    /// directly. Its contents are reached through native calls.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct DraftingLeaderObserverImpl { }
}
