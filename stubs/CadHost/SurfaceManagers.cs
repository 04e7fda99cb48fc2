// Stand-in for the host CAD program: its surface function managers, ruled/lofted to split.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct ISurfaceExtendManager
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceFenceManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFillHolesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFlatBoundaryManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFromSolidsManager
{
    public IObservableModel Model;

    public unsafe struct IEditableAttributesMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceNetManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceOffsetManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceRevolvedManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceRuledLoftedManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableSyncMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceSplitManager
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceSweptManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceTrimToCurvesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableProjectMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceTrimToPlaneManager
{
    public IObservableModel Model;

    public unsafe struct IEditableDirectionMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;
        private bool isInvalid;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
        public bool GetIsInvalid() { return isInvalid; }
        public void SetIsInvalid(bool value) { if (isInvalid != value) { isInvalid = value; Model.NotifyChanged(); } }
    }
}

public unsafe struct ISurfaceTrimToSurfacesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableTrimMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceTrimmedEdgeExtendManager
{
    public IObservableModel Model;
    private IEditableDouble distance;

    public static ISurfaceTrimmedEdgeExtendManager* Create()
    {
        ISurfaceTrimmedEdgeExtendManager* self = (ISurfaceTrimmedEdgeExtendManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimmedEdgeExtendManager));
        self->distance.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceTrimmedEdgeExtendManager* self)
    {
        self->distance.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetDistance()
    {
        fixed (IEditableDouble* value = &distance)
        {
            return value;
        }
    }
}
