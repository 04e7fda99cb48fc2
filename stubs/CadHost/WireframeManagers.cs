// Stand-in for the host CAD program: its wireframe function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values, laid out and used as IEditableEnum.

public unsafe struct IWireframeArcEndpointsManager
{
    public IObservableModel Model;

    public static IWireframeArcEndpointsManager* Create()
    {
        return (IWireframeArcEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcEndpointsManager));
    }

    public static void Destroy(IWireframeArcEndpointsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeArcPolarEndpointsManager
{
    public IObservableModel Model;

    public static IWireframeArcPolarEndpointsManager* Create()
    {
        return (IWireframeArcPolarEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcPolarEndpointsManager));
    }

    public static void Destroy(IWireframeArcPolarEndpointsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeArcPolarManager
{
    public IObservableModel Model;

    public static IWireframeArcPolarManager* Create()
    {
        return (IWireframeArcPolarManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcPolarManager));
    }

    public static void Destroy(IWireframeArcPolarManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeArcTangentManager
{
    public IObservableModel Model;

    public static IWireframeArcTangentManager* Create()
    {
        return (IWireframeArcTangentManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcTangentManager));
    }

    public static void Destroy(IWireframeArcTangentManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeArcThreePointsManager
{
    public IObservableModel Model;

    public static IWireframeArcThreePointsManager* Create()
    {
        return (IWireframeArcThreePointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcThreePointsManager));
    }

    public static void Destroy(IWireframeArcThreePointsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeChamferChainsManager
{
    public IObservableModel Model;

    public static IWireframeChamferChainsManager* Create()
    {
        return (IWireframeChamferChainsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeChamferChainsManager));
    }

    public static void Destroy(IWireframeChamferChainsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeChamferEntitiesManager
{
    public IObservableModel Model;

    public static IWireframeChamferEntitiesManager* Create()
    {
        return (IWireframeChamferEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeChamferEntitiesManager));
    }

    public static void Destroy(IWireframeChamferEntitiesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCircleEdgePointManager
{
    public IObservableModel Model;

    public static IWireframeCircleEdgePointManager* Create()
    {
        return (IWireframeCircleEdgePointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCircleEdgePointManager));
    }

    public static void Destroy(IWireframeCircleEdgePointManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableGeometryType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframeCreateLettersManager
{
    public IObservableModel Model;

    public static IWireframeCreateLettersManager* Create()
    {
        return (IWireframeCreateLettersManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCreateLettersManager));
    }

    public static void Destroy(IWireframeCreateLettersManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveCenterManager
{
    public IObservableModel Model;

    public static IWireframeCurveCenterManager* Create()
    {
        return (IWireframeCurveCenterManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveCenterManager));
    }

    public static void Destroy(IWireframeCurveCenterManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveFlowlineManager
{
    public IObservableModel Model;

    public static IWireframeCurveFlowlineManager* Create()
    {
        return (IWireframeCurveFlowlineManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveFlowlineManager));
    }

    public static void Destroy(IWireframeCurveFlowlineManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveIntersectionManager
{
    public IObservableModel Model;

    public static IWireframeCurveIntersectionManager* Create()
    {
        return (IWireframeCurveIntersectionManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveIntersectionManager));
    }

    public static void Destroy(IWireframeCurveIntersectionManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveOnAllEdgesManager
{
    public IObservableModel Model;

    public static IWireframeCurveOnAllEdgesManager* Create()
    {
        return (IWireframeCurveOnAllEdgesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveOnAllEdgesManager));
    }

    public static void Destroy(IWireframeCurveOnAllEdgesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveOnOneEdgeManager
{
    public IObservableModel Model;

    public static IWireframeCurveOnOneEdgeManager* Create()
    {
        return (IWireframeCurveOnOneEdgeManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveOnOneEdgeManager));
    }

    public static void Destroy(IWireframeCurveOnOneEdgeManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurvePartingLineManager
{
    public IObservableModel Model;

    public static IWireframeCurvePartingLineManager* Create()
    {
        return (IWireframeCurvePartingLineManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurvePartingLineManager));
    }

    public static void Destroy(IWireframeCurvePartingLineManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveShortestPathManager
{
    public IObservableModel Model;

    public static IWireframeCurveShortestPathManager* Create()
    {
        return (IWireframeCurveShortestPathManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveShortestPathManager));
    }

    public static void Destroy(IWireframeCurveShortestPathManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeCurveSliceAlongCurveManager
{
    public IObservableModel Model;

    public static IWireframeCurveSliceAlongCurveManager* Create()
    {
        return (IWireframeCurveSliceAlongCurveManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveSliceAlongCurveManager));
    }

    public static void Destroy(IWireframeCurveSliceAlongCurveManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableSpacingMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframeCurveSliceManager
{
    public IObservableModel Model;

    public static IWireframeCurveSliceManager* Create()
    {
        return (IWireframeCurveSliceManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveSliceManager));
    }

    public static void Destroy(IWireframeCurveSliceManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeEllipseManager
{
    public IObservableModel Model;

    public static IWireframeEllipseManager* Create()
    {
        return (IWireframeEllipseManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeEllipseManager));
    }

    public static void Destroy(IWireframeEllipseManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableGeometryType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}


public unsafe struct IWireframeFilletChainsManager
{
    public IObservableModel Model;

    public static IWireframeFilletChainsManager* Create()
    {
        return (IWireframeFilletChainsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeFilletChainsManager));
    }

    public static void Destroy(IWireframeFilletChainsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeFilletEntitiesManager
{
    public IObservableModel Model;

    public static IWireframeFilletEntitiesManager* Create()
    {
        return (IWireframeFilletEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeFilletEntitiesManager));
    }

    public static void Destroy(IWireframeFilletEntitiesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeHelixManager
{
    public IObservableModel Model;

    public static IWireframeHelixManager* Create()
    {
        return (IWireframeHelixManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeHelixManager));
    }

    public static void Destroy(IWireframeHelixManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeLineBisectManager
{
    public IObservableModel Model;

    public static IWireframeLineBisectManager* Create()
    {
        return (IWireframeLineBisectManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineBisectManager));
    }

    public static void Destroy(IWireframeLineBisectManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeLineEndpointsManager
{
    public IObservableModel Model;

    public static IWireframeLineEndpointsManager* Create()
    {
        return (IWireframeLineEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineEndpointsManager));
    }

    public static void Destroy(IWireframeLineEndpointsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeLineNormalChainManager
{
    public IObservableModel Model;

    public static IWireframeLineNormalChainManager* Create()
    {
        return (IWireframeLineNormalChainManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalChainManager));
    }

    public static void Destroy(IWireframeLineNormalChainManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableOffsetDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableSpacingMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframeLineNormalGridManager
{
    public IObservableModel Model;

    public static IWireframeLineNormalGridManager* Create()
    {
        return (IWireframeLineNormalGridManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalGridManager));
    }

    public static void Destroy(IWireframeLineNormalGridManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableOffsetDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}


public unsafe struct IWireframeLineNormalPointManager
{
    public IObservableModel Model;

    public static IWireframeLineNormalPointManager* Create()
    {
        return (IWireframeLineNormalPointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalPointManager));
    }

    public static void Destroy(IWireframeLineNormalPointManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}


public unsafe struct IWireframeLineParallelManager
{
    public IObservableModel Model;

    public static IWireframeLineParallelManager* Create()
    {
        return (IWireframeLineParallelManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineParallelManager));
    }

    public static void Destroy(IWireframeLineParallelManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableDirectionMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableLinePlacementMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframeLineTangentThroughPointManager
{
    public IObservableModel Model;

    public static IWireframeLineTangentThroughPointManager* Create()
    {
        return (IWireframeLineTangentThroughPointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineTangentThroughPointManager));
    }

    public static void Destroy(IWireframeLineTangentThroughPointManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframePointDynamicManager
{
    public IObservableModel Model;

    public static IWireframePointDynamicManager* Create()
    {
        return (IWireframePointDynamicManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointDynamicManager));
    }

    public static void Destroy(IWireframePointDynamicManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}


public unsafe struct IWireframePointPositionManager
{
    public IObservableModel Model;

    public static IWireframePointPositionManager* Create()
    {
        return (IWireframePointPositionManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointPositionManager));
    }

    public static void Destroy(IWireframePointPositionManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframePointSegmentManager
{
    public IObservableModel Model;

    public static IWireframePointSegmentManager* Create()
    {
        return (IWireframePointSegmentManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointSegmentManager));
    }

    public static void Destroy(IWireframePointSegmentManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableSelectionMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframePolygonManager
{
    public IObservableModel Model;

    public static IWireframePolygonManager* Create()
    {
        return (IWireframePolygonManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePolygonManager));
    }

    public static void Destroy(IWireframePolygonManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableGeometryType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}


public unsafe struct IWireframeRectangleManager
{
    public IObservableModel Model;

    public static IWireframeRectangleManager* Create()
    {
        return (IWireframeRectangleManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeRectangleManager));
    }

    public static void Destroy(IWireframeRectangleManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableGeometryType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct IWireframeRectangularShapesManager
{
    public IObservableModel Model;

    public static IWireframeRectangularShapesManager* Create()
    {
        return (IWireframeRectangularShapesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeRectangularShapesManager));
    }

    public static void Destroy(IWireframeRectangularShapesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableGeometryType
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }
}


public unsafe struct IWireframeSilhouetteBoundaryManager
{
    public IObservableModel Model;

    public static IWireframeSilhouetteBoundaryManager* Create()
    {
        return (IWireframeSilhouetteBoundaryManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSilhouetteBoundaryManager));
    }

    public static void Destroy(IWireframeSilhouetteBoundaryManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}


public unsafe struct IWireframeSpiralManager
{
    public IObservableModel Model;

    public static IWireframeSpiralManager* Create()
    {
        return (IWireframeSpiralManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSpiralManager));
    }

    public static void Destroy(IWireframeSpiralManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineAutomaticManager
{
    public IObservableModel Model;

    public static IWireframeSplineAutomaticManager* Create()
    {
        return (IWireframeSplineAutomaticManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineAutomaticManager));
    }

    public static void Destroy(IWireframeSplineAutomaticManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineBlendedManager
{
    public IObservableModel Model;

    public static IWireframeSplineBlendedManager* Create()
    {
        return (IWireframeSplineBlendedManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineBlendedManager));
    }

    public static void Destroy(IWireframeSplineBlendedManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineBlendedParameters
{
    public IObservableModel Model;

    public static IWireframeSplineBlendedParameters* Create()
    {
        return (IWireframeSplineBlendedParameters*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineBlendedParameters));
    }

    public static void Destroy(IWireframeSplineBlendedParameters* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineCurvesManager
{
    public IObservableModel Model;

    public static IWireframeSplineCurvesManager* Create()
    {
        return (IWireframeSplineCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineCurvesManager));
    }

    public static void Destroy(IWireframeSplineCurvesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineEditManager
{
    public IObservableModel Model;

    public static IWireframeSplineEditManager* Create()
    {
        return (IWireframeSplineEditManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineEditManager));
    }

    public static void Destroy(IWireframeSplineEditManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineEndpointCondition
{
    public IObservableModel Model;

    public static IWireframeSplineEndpointCondition* Create()
    {
        return (IWireframeSplineEndpointCondition*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineEndpointCondition));
    }

    public static void Destroy(IWireframeSplineEndpointCondition* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineManualManager
{
    public IObservableModel Model;

    public static IWireframeSplineManualManager* Create()
    {
        return (IWireframeSplineManualManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineManualManager));
    }

    public static void Destroy(IWireframeSplineManualManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineModifyManager
{
    public IObservableModel Model;

    public static IWireframeSplineModifyManager* Create()
    {
        return (IWireframeSplineModifyManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineModifyManager));
    }

    public static void Destroy(IWireframeSplineModifyManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeSplineSimplifyManager
{
    public IObservableModel Model;

    public static IWireframeSplineSimplifyManager* Create()
    {
        return (IWireframeSplineSimplifyManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineSimplifyManager));
    }

    public static void Destroy(IWireframeSplineSimplifyManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct IWireframeTurnProfileManager
{
    public IObservableModel Model;

    public static IWireframeTurnProfileManager* Create()
    {
        return (IWireframeTurnProfileManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeTurnProfileManager));
    }

    public static void Destroy(IWireframeTurnProfileManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}
