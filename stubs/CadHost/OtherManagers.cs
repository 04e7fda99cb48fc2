// Stand-in for the host CAD program: its bounding box, mesh and safety zone managers.

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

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
