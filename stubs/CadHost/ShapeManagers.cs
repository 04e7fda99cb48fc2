// Stand-in for the host CAD program: its shape, bounding box, safety zone, letters and mesh function managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct IWireframeCreateLettersManager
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

public unsafe struct IWireframeHelixManager
{
    public IObservableModel Model;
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

public unsafe struct IWireframeTurnProfileManager
{
    public IObservableModel Model;
}

public unsafe struct IBoundingBoxManager
{
    public IObservableModel Model;
}

public unsafe struct IMeshFromEntitiesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableOriginalEntityMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableSelectionType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISafetyZoneManager
{
    public IObservableModel Model;
}
