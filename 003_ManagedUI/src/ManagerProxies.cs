// What the host hands out for a manager, as Module1 reads it (CastToIterator): the manager
// pointer first.
public unsafe struct IWireframeLineNormalGridManagerProxy
{
    public IWireframeLineNormalGridManager* Manager;
}

public unsafe struct IWireframeLineNormalPointManagerProxy
{
    public IWireframeLineNormalPointManager* Manager;
}

public unsafe struct IWireframePointDynamicManagerProxy
{
    public IWireframePointDynamicManager* Manager;
}

public unsafe struct IWireframePolygonManagerProxy
{
    public IWireframePolygonManager* Manager;
}

public unsafe struct IWireframeRectangularShapesManagerProxy
{
    public IWireframeRectangularShapesManager* Manager;
}

public unsafe struct IWireframeSilhouetteBoundaryManagerProxy
{
    public IWireframeSilhouetteBoundaryManager* Manager;
}

// The tags of Module1's placement-new overloads (PlacementNew), one per tool.
public static class GridPlacement
{
    public struct __clr_placement_new_t { }
}

public static class LineNormalPointPlacement
{
    public struct __clr_placement_new_t { }
}

public static class PointDynamicPlacement
{
    public struct __clr_placement_new_t { }
}

public static class PolygonPlacement
{
    public struct __clr_placement_new_t { }
}

public static class RectangularShapesPlacement
{
    public struct __clr_placement_new_t { }
}

public static class SilhouettePlacement
{
    public struct __clr_placement_new_t { }
}
