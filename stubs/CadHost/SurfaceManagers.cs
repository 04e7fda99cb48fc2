// Stand-in for the host CAD program: its surface function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values, laid out and used as IEditableEnum.

public unsafe struct ISurfaceBlendSplineParameters
{
    public IObservableModel Model;

    public static ISurfaceBlendSplineParameters* Create()
    {
        return (ISurfaceBlendSplineParameters*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendSplineParameters));
    }

    public static void Destroy(ISurfaceBlendSplineParameters* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceBlendThreeFilletsManager
{
    public IObservableModel Model;

    public static ISurfaceBlendThreeFilletsManager* Create()
    {
        return (ISurfaceBlendThreeFilletsManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendThreeFilletsManager));
    }

    public static void Destroy(ISurfaceBlendThreeFilletsManager* self)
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


public unsafe struct ISurfaceBlendThreeSurfacesManager
{
    public IObservableModel Model;

    public static ISurfaceBlendThreeSurfacesManager* Create()
    {
        return (ISurfaceBlendThreeSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendThreeSurfacesManager));
    }

    public static void Destroy(ISurfaceBlendThreeSurfacesManager* self)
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

public unsafe struct ISurfaceBlendTwoSurfacesManager
{
    public IObservableModel Model;

    public static ISurfaceBlendTwoSurfacesManager* Create()
    {
        return (ISurfaceBlendTwoSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendTwoSurfacesManager));
    }

    public static void Destroy(ISurfaceBlendTwoSurfacesManager* self)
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

public unsafe struct ISurfaceDraftManager
{
    public IObservableModel Model;

    public static ISurfaceDraftManager* Create()
    {
        return (ISurfaceDraftManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceDraftManager));
    }

    public static void Destroy(ISurfaceDraftManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableDraftDirection
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableDraftMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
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

public unsafe struct ISurfaceEditManager
{
    public IObservableModel Model;

    public static ISurfaceEditManager* Create()
    {
        return (ISurfaceEditManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceEditManager));
    }

    public static void Destroy(ISurfaceEditManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceEditUVManager
{
    public IObservableModel Model;

    public static ISurfaceEditUVManager* Create()
    {
        return (ISurfaceEditUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceEditUVManager));
    }

    public static void Destroy(ISurfaceEditUVManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceExtendManager
{
    public IObservableModel Model;

    public static ISurfaceExtendManager* Create()
    {
        return (ISurfaceExtendManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceExtendManager));
    }

    public static void Destroy(ISurfaceExtendManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceExtrudeManager
{
    public IObservableModel Model;

    public static ISurfaceExtrudeManager* Create()
    {
        return (ISurfaceExtrudeManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceExtrudeManager));
    }

    public static void Destroy(ISurfaceExtrudeManager* self)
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

public unsafe struct ISurfaceFenceManager
{
    public IObservableModel Model;

    public static ISurfaceFenceManager* Create()
    {
        return (ISurfaceFenceManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFenceManager));
    }

    public static void Destroy(ISurfaceFenceManager* self)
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

public unsafe struct ISurfaceFillHolesManager
{
    public IObservableModel Model;

    public static ISurfaceFillHolesManager* Create()
    {
        return (ISurfaceFillHolesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFillHolesManager));
    }

    public static void Destroy(ISurfaceFillHolesManager* self)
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

public unsafe struct ISurfaceFilletToCurvesManager
{
    public IObservableModel Model;

    public static ISurfaceFilletToCurvesManager* Create()
    {
        return (ISurfaceFilletToCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToCurvesManager));
    }

    public static void Destroy(ISurfaceFilletToCurvesManager* self)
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

    public unsafe struct IEditableOriginalSurfaceMethod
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

public unsafe struct ISurfaceFilletToPlaneManager
{
    public IObservableModel Model;

    public static ISurfaceFilletToPlaneManager* Create()
    {
        return (ISurfaceFilletToPlaneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToPlaneManager));
    }

    public static void Destroy(ISurfaceFilletToPlaneManager* self)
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

    public unsafe struct IEditableOriginalSurfaceMethod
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

public unsafe struct ISurfaceFilletToSurfacesManager
{
    public IObservableModel Model;

    public static ISurfaceFilletToSurfacesManager* Create()
    {
        return (ISurfaceFilletToSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToSurfacesManager));
    }

    public static void Destroy(ISurfaceFilletToSurfacesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableOriginalSurfaceMethod
    {
        public IObservableModel Model;
        private int value;
        private bool isEnabled;

        public int GetValue() { return value; }
        public void SetValue(int value) { if (this.value != value) { this.value = value; Model.NotifyChanged(); } }
        public bool GetIsEnabled() { return isEnabled; }
        public void SetIsEnabled(bool value) { if (isEnabled != value) { isEnabled = value; Model.NotifyChanged(); } }
    }

    public unsafe struct IEditableTrimSurfacesMethod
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

public unsafe struct ISurfaceFlatBoundaryManager
{
    public IObservableModel Model;

    public static ISurfaceFlatBoundaryManager* Create()
    {
        return (ISurfaceFlatBoundaryManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFlatBoundaryManager));
    }

    public static void Destroy(ISurfaceFlatBoundaryManager* self)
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

public unsafe struct ISurfaceFromSolidsManager
{
    public IObservableModel Model;

    public static ISurfaceFromSolidsManager* Create()
    {
        return (ISurfaceFromSolidsManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFromSolidsManager));
    }

    public static void Destroy(ISurfaceFromSolidsManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableAttributesMethod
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

public unsafe struct ISurfaceNetManager
{
    public IObservableModel Model;

    public static ISurfaceNetManager* Create()
    {
        return (ISurfaceNetManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceNetManager));
    }

    public static void Destroy(ISurfaceNetManager* self)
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

public unsafe struct ISurfaceOffsetManager
{
    public IObservableModel Model;

    public static ISurfaceOffsetManager* Create()
    {
        return (ISurfaceOffsetManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceOffsetManager));
    }

    public static void Destroy(ISurfaceOffsetManager* self)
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

public unsafe struct ISurfaceOverflowUVManager
{
    public IObservableModel Model;

    public static ISurfaceOverflowUVManager* Create()
    {
        return (ISurfaceOverflowUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceOverflowUVManager));
    }

    public static void Destroy(ISurfaceOverflowUVManager* self)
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

public unsafe struct ISurfacePowerSurfaceManager
{
    public IObservableModel Model;

    public static ISurfacePowerSurfaceManager* Create()
    {
        return (ISurfacePowerSurfaceManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfacePowerSurfaceManager));
    }

    public static void Destroy(ISurfacePowerSurfaceManager* self)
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

    public unsafe struct IEditableNormalTangency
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

public unsafe struct ISurfaceReflowUVManager
{
    public IObservableModel Model;

    public static ISurfaceReflowUVManager* Create()
    {
        return (ISurfaceReflowUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceReflowUVManager));
    }

    public static void Destroy(ISurfaceReflowUVManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceRevolvedManager
{
    public IObservableModel Model;

    public static ISurfaceRevolvedManager* Create()
    {
        return (ISurfaceRevolvedManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceRevolvedManager));
    }

    public static void Destroy(ISurfaceRevolvedManager* self)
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

public unsafe struct ISurfaceRuledLoftedManager
{
    public IObservableModel Model;

    public static ISurfaceRuledLoftedManager* Create()
    {
        return (ISurfaceRuledLoftedManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceRuledLoftedManager));
    }

    public static void Destroy(ISurfaceRuledLoftedManager* self)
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

    public unsafe struct IEditableSyncMethod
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

public unsafe struct ISurfaceSplitManager
{
    public IObservableModel Model;

    public static ISurfaceSplitManager* Create()
    {
        return (ISurfaceSplitManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceSplitManager));
    }

    public static void Destroy(ISurfaceSplitManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceSweptManager
{
    public IObservableModel Model;

    public static ISurfaceSweptManager* Create()
    {
        return (ISurfaceSweptManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceSweptManager));
    }

    public static void Destroy(ISurfaceSweptManager* self)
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

public unsafe struct ISurfaceTrimToCurvesManager
{
    public IObservableModel Model;

    public static ISurfaceTrimToCurvesManager* Create()
    {
        return (ISurfaceTrimToCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToCurvesManager));
    }

    public static void Destroy(ISurfaceTrimToCurvesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableProjectMethod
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

public unsafe struct ISurfaceTrimToPlaneManager
{
    public IObservableModel Model;

    public static ISurfaceTrimToPlaneManager* Create()
    {
        return (ISurfaceTrimToPlaneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToPlaneManager));
    }

    public static void Destroy(ISurfaceTrimToPlaneManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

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

    public static ISurfaceTrimToSurfacesManager* Create()
    {
        return (ISurfaceTrimToSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToSurfacesManager));
    }

    public static void Destroy(ISurfaceTrimToSurfacesManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public unsafe struct IEditableTrimMethod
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

public unsafe struct ISurfaceTrimmedEdgeExtendManager
{
    public IObservableModel Model;

    public static ISurfaceTrimmedEdgeExtendManager* Create()
    {
        return (ISurfaceTrimmedEdgeExtendManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimmedEdgeExtendManager));
    }

    public static void Destroy(ISurfaceTrimmedEdgeExtendManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}

public unsafe struct ISurfaceUntrimManager
{
    public IObservableModel Model;

    public static ISurfaceUntrimManager* Create()
    {
        return (ISurfaceUntrimManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceUntrimManager));
    }

    public static void Destroy(ISurfaceUntrimManager* self)
    {
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }
}
