// Stand-in for the host CAD program: its line and point function managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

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

public unsafe struct IWireframePointSmallArcsManager
{
    public IObservableModel Model;
}
