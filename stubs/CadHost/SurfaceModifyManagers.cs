// Stand-in for the host CAD program: its surface function managers, untrim to power surface.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct ISurfaceBlendSplineParameters
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceBlendThreeFilletsManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceBlendThreeSurfacesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceBlendTwoSurfacesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceDraftManager
{
    public IObservableModel Model;

    public unsafe struct IEditableDraftDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableDraftMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceEditManager
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceEditUVManager
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceExtrudeManager
{
    public IObservableModel Model;
    private IEditableEnum extrudeAxisDirection;
    private IEditableEnum direction;

    public IEditableEnum* GetExtrudeAxisDirection()
    {
        fixed (IEditableEnum* value = &extrudeAxisDirection)
        {
            return value;
        }
    }

    public IEditableEnum* GetDirection()
    {
        fixed (IEditableEnum* value = &direction)
        {
            return value;
        }
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFilletToCurvesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableDirectionMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableOriginalSurfaceMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFilletToPlaneManager
{
    public IObservableModel Model;

    public unsafe struct IEditableDirectionMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableOriginalSurfaceMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFilletToSurfacesManager
{
    public IObservableModel Model;

    public unsafe struct IEditableOriginalSurfaceMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableTrimSurfacesMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceOverflowUVManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfacePowerSurfaceManager
{
    public IObservableModel Model;

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableNormalTangency
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceReflowUVManager
{
    public IObservableModel Model;
}

public unsafe struct ISurfaceUntrimManager
{
    public IObservableModel Model;
    private IEditableBool keepOriginalSurface;

    public static ISurfaceUntrimManager* Create()
    {
        ISurfaceUntrimManager* self = (ISurfaceUntrimManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceUntrimManager));
        self->keepOriginalSurface.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceUntrimManager* self)
    {
        self->keepOriginalSurface.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetKeepOriginalSurface()
    {
        fixed (IEditableBool* value = &keepOriginalSurface)
        {
            return value;
        }
    }
}
