// Stand-in for the host CAD program: its arc, circle, chamfer and fillet function managers.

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

public unsafe struct IWireframeFilletChainsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeFilletEntitiesManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCircleCenterpointManager
{
    public IObservableModel Model;
}
