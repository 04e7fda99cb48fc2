// Stand-in for the host CAD program: its spline function managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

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
