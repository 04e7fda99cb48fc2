// Stand-in for the host CAD program: its curve function managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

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
