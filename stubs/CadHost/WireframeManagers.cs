// Stand-in for the host CAD program: its wireframe function managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct IWireframeArcEndpointsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeArcPolarEndpointsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeArcPolarManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeArcTangentManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeArcThreePointsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeChamferChainsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeChamferEntitiesManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCircleEdgePointManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeCreateLettersManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveCenterManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveFlowlineManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveIntersectionManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveOnAllEdgesManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveOnOneEdgeManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurvePartingLineManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveShortestPathManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveSliceAlongCurveManager
{
    public IObservableModel Model;

    public unsafe struct IEditableSpacingMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeCurveSliceManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeEllipseManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}


public unsafe struct IWireframeFilletChainsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeFilletEntitiesManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeHelixManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeLineBisectManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeLineEndpointsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeLineNormalChainManager
{
    public IObservableModel Model;

    public unsafe struct IEditableOffsetDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableSpacingMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeLineNormalGridManager
{
    public IObservableModel Model;

    public unsafe struct IEditableOffsetDirection
    {
        public IEditableEnum Value;
    }
}


public unsafe struct IWireframeLineNormalPointManager
{
    public IObservableModel Model;
}


public unsafe struct IWireframeLineParallelManager
{
    public IObservableModel Model;

    public unsafe struct IEditableDirectionMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLinePlacementMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeLineTangentThroughPointManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframePointDynamicManager
{
    public IObservableModel Model;
}


public unsafe struct IWireframePointPositionManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframePointSegmentManager
{
    public IObservableModel Model;

    public unsafe struct IEditableSelectionMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframePolygonManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}


public unsafe struct IWireframeRectangleManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeRectangularShapesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}


public unsafe struct IWireframeSilhouetteBoundaryManager
{
    public IObservableModel Model;
}


public unsafe struct IWireframeSpiralManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineAutomaticManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineBlendedManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineBlendedParameters
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineCurvesManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineEditManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineEndpointCondition
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineManualManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineModifyManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeSplineSimplifyManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeTurnProfileManager
{
    public IObservableModel Model;
}
