// Stand-in for the host CAD program: its primitive (solid) function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// IPrimitiveBlockManager: Length, Width, Height, RotationAngle, DoNotCreateModelHistory, PushPullBy, BlockOrigin, Direction, ResultGeometryType, ResultAxisDirection; the selection last asked for.
// IPrimitiveConeManager: RadiusBase, Height, RadiusTop, Angle, SweepAngleStart, SweepAngleEnd, DoNotCreateModelHistory, DefineConeTopBy, Direction, ResultGeometryType, ResultAxisDirection; the selection last asked for.
// IPrimitiveCylinderManager: Radius, Height, SweepAngleStart, SweepAngleEnd, DoNotCreateModelHistory, PushPullBy, PointDefinitionBy, ArcText, Direction, ResultGeometryType, ResultAxisDirection; the selection last asked for.
// IPrimitiveSphereManager: Radius, SweepAngleStart, SweepAngleEnd, DoNotCreateModelHistory, ResultGeometryType, ResultAxisDirection; the selection last asked for.
// IPrimitiveTorusManager: RadiusInside, RadiusOutside, SweepAngleStart, SweepAngleEnd, DoNotCreateModelHistory, ResultGeometryType, ResultAxisDirection; the selection last asked for.

public unsafe struct IPrimitiveBlockManager
{
    public IObservableModel Model;
    private IEditableDouble length;
    private IEditableDouble width;
    private IEditableDouble height;
    private IEditableDouble rotationAngle;
    private IEditableBool doNotCreateModelHistory;
    private IEditablePushPullMethod pushPullBy;
    private IEditableEnum blockOrigin;
    private IEditableEnum direction;
    private IEditableEnum resultGeometryType;
    private IEditableEnum resultAxisDirection;
    public Selection LastSelection;

    public static IPrimitiveBlockManager* Create()
    {
        IPrimitiveBlockManager* self = (IPrimitiveBlockManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveBlockManager));
        self->length.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->doNotCreateModelHistory.SetIsEnabled(true);
        self->pushPullBy.Value.SetIsEnabled(true);
        self->blockOrigin.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        self->resultGeometryType.SetIsEnabled(true);
        self->resultAxisDirection.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IPrimitiveBlockManager* self)
    {
        self->length.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->doNotCreateModelHistory.Model.ReleaseObservers();
        self->pushPullBy.Value.Model.ReleaseObservers();
        self->blockOrigin.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->resultGeometryType.Model.ReleaseObservers();
        self->resultAxisDirection.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetLength()
    {
        fixed (IEditableDouble* value = &length)
        {
            return value;
        }
    }

    public IEditableDouble* GetWidth()
    {
        fixed (IEditableDouble* value = &width)
        {
            return value;
        }
    }

    public IEditableDouble* GetHeight()
    {
        fixed (IEditableDouble* value = &height)
        {
            return value;
        }
    }

    public IEditableDouble* GetRotationAngle()
    {
        fixed (IEditableDouble* value = &rotationAngle)
        {
            return value;
        }
    }

    public IEditableBool* GetDoNotCreateModelHistory()
    {
        fixed (IEditableBool* value = &doNotCreateModelHistory)
        {
            return value;
        }
    }

    public IEditablePushPullMethod* GetPushPullBy()
    {
        fixed (IEditablePushPullMethod* value = &pushPullBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetBlockOrigin()
    {
        fixed (IEditableEnum* value = &blockOrigin)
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

    public IEditableEnum* GetResultGeometryType()
    {
        fixed (IEditableEnum* value = &resultGeometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultAxisDirection()
    {
        fixed (IEditableEnum* value = &resultAxisDirection)
        {
            return value;
        }
    }

    public void SelectLength()
    {
        LastSelection = Selection.Length;
        Model.NotifyChanged();
    }

    public void SelectWidth()
    {
        LastSelection = Selection.Width;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.Height;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void DefineVector()
    {
        LastSelection = Selection.DefineVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Length,
        Width,
        Height,
        ReselectBasePoint,
        DefineVector,
    }

    public unsafe struct IEditablePushPullMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IPrimitiveConeManager
{
    public IObservableModel Model;
    private IEditableDouble radiusBase;
    private IEditableDouble height;
    private IEditableDouble radiusTop;
    private IEditableDouble angle;
    private IEditableDouble sweepAngleStart;
    private IEditableDouble sweepAngleEnd;
    private IEditableBool doNotCreateModelHistory;
    private IEditableEnum defineConeTopBy;
    private IEditableEnum direction;
    private IEditableEnum resultGeometryType;
    private IEditableEnum resultAxisDirection;
    public Selection LastSelection;

    public static IPrimitiveConeManager* Create()
    {
        IPrimitiveConeManager* self = (IPrimitiveConeManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveConeManager));
        self->radiusBase.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->radiusTop.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->sweepAngleStart.SetIsEnabled(true);
        self->sweepAngleEnd.SetIsEnabled(true);
        self->doNotCreateModelHistory.SetIsEnabled(true);
        self->defineConeTopBy.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        self->resultGeometryType.SetIsEnabled(true);
        self->resultAxisDirection.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IPrimitiveConeManager* self)
    {
        self->radiusBase.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->radiusTop.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->sweepAngleStart.Model.ReleaseObservers();
        self->sweepAngleEnd.Model.ReleaseObservers();
        self->doNotCreateModelHistory.Model.ReleaseObservers();
        self->defineConeTopBy.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->resultGeometryType.Model.ReleaseObservers();
        self->resultAxisDirection.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetRadiusBase()
    {
        fixed (IEditableDouble* value = &radiusBase)
        {
            return value;
        }
    }

    public IEditableDouble* GetHeight()
    {
        fixed (IEditableDouble* value = &height)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadiusTop()
    {
        fixed (IEditableDouble* value = &radiusTop)
        {
            return value;
        }
    }

    public IEditableDouble* GetAngle()
    {
        fixed (IEditableDouble* value = &angle)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleStart()
    {
        fixed (IEditableDouble* value = &sweepAngleStart)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleEnd()
    {
        fixed (IEditableDouble* value = &sweepAngleEnd)
        {
            return value;
        }
    }

    public IEditableBool* GetDoNotCreateModelHistory()
    {
        fixed (IEditableBool* value = &doNotCreateModelHistory)
        {
            return value;
        }
    }

    public IEditableEnum* GetDefineConeTopBy()
    {
        fixed (IEditableEnum* value = &defineConeTopBy)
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

    public IEditableEnum* GetResultGeometryType()
    {
        fixed (IEditableEnum* value = &resultGeometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultAxisDirection()
    {
        fixed (IEditableEnum* value = &resultAxisDirection)
        {
            return value;
        }
    }

    public void SelectRadiusBase()
    {
        LastSelection = Selection.RadiusBase;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.Height;
        Model.NotifyChanged();
    }

    public void SelectRadiusTop()
    {
        LastSelection = Selection.RadiusTop;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void DefineVector()
    {
        LastSelection = Selection.DefineVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RadiusBase,
        Height,
        RadiusTop,
        ReselectBasePoint,
        DefineVector,
    }
}

public unsafe struct IPrimitiveCylinderManager
{
    public IObservableModel Model;
    private IEditableDouble radius;
    private IEditableDouble height;
    private IEditableDouble sweepAngleStart;
    private IEditableDouble sweepAngleEnd;
    private IEditableBool doNotCreateModelHistory;
    private IEditablePushPullMethod pushPullBy;
    private IEditablePointDefinitionMethod pointDefinitionBy;
    private IEditableString arcText;
    private IEditableEnum direction;
    private IEditableEnum resultGeometryType;
    private IEditableEnum resultAxisDirection;
    public Selection LastSelection;

    public static IPrimitiveCylinderManager* Create()
    {
        IPrimitiveCylinderManager* self = (IPrimitiveCylinderManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveCylinderManager));
        self->radius.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->sweepAngleStart.SetIsEnabled(true);
        self->sweepAngleEnd.SetIsEnabled(true);
        self->doNotCreateModelHistory.SetIsEnabled(true);
        self->pushPullBy.Value.SetIsEnabled(true);
        self->pointDefinitionBy.Value.SetIsEnabled(true);
        self->arcText.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        self->resultGeometryType.SetIsEnabled(true);
        self->resultAxisDirection.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IPrimitiveCylinderManager* self)
    {
        self->radius.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->sweepAngleStart.Model.ReleaseObservers();
        self->sweepAngleEnd.Model.ReleaseObservers();
        self->doNotCreateModelHistory.Model.ReleaseObservers();
        self->pushPullBy.Value.Model.ReleaseObservers();
        self->pointDefinitionBy.Value.Model.ReleaseObservers();
        self->arcText.Model.ReleaseObservers();
        self->arcText.Release();
        self->direction.Model.ReleaseObservers();
        self->resultGeometryType.Model.ReleaseObservers();
        self->resultAxisDirection.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetHeight()
    {
        fixed (IEditableDouble* value = &height)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleStart()
    {
        fixed (IEditableDouble* value = &sweepAngleStart)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleEnd()
    {
        fixed (IEditableDouble* value = &sweepAngleEnd)
        {
            return value;
        }
    }

    public IEditableBool* GetDoNotCreateModelHistory()
    {
        fixed (IEditableBool* value = &doNotCreateModelHistory)
        {
            return value;
        }
    }

    public IEditablePushPullMethod* GetPushPullBy()
    {
        fixed (IEditablePushPullMethod* value = &pushPullBy)
        {
            return value;
        }
    }

    public IEditablePointDefinitionMethod* GetPointDefinitionBy()
    {
        fixed (IEditablePointDefinitionMethod* value = &pointDefinitionBy)
        {
            return value;
        }
    }

    public IEditableString* GetArcText()
    {
        fixed (IEditableString* value = &arcText)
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

    public IEditableEnum* GetResultGeometryType()
    {
        fixed (IEditableEnum* value = &resultGeometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultAxisDirection()
    {
        fixed (IEditableEnum* value = &resultAxisDirection)
        {
            return value;
        }
    }

    public void DefinitionCenterPoint()
    {
        LastSelection = Selection.DefinitionCenterPoint;
        Model.NotifyChanged();
    }

    public void DefinitionTwoEdges()
    {
        LastSelection = Selection.DefinitionTwoEdges;
        Model.NotifyChanged();
    }

    public void DefinitionThreeEdges()
    {
        LastSelection = Selection.DefinitionThreeEdges;
        Model.NotifyChanged();
    }

    public void DefinitionEndpoints()
    {
        LastSelection = Selection.DefinitionEndpoints;
        Model.NotifyChanged();
    }

    public void DefinitionGeometry()
    {
        LastSelection = Selection.DefinitionGeometry;
        Model.NotifyChanged();
    }

    public void SelectRadius()
    {
        LastSelection = Selection.Radius;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.Height;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void DefineVector()
    {
        LastSelection = Selection.DefineVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        DefinitionCenterPoint,
        DefinitionTwoEdges,
        DefinitionThreeEdges,
        DefinitionEndpoints,
        DefinitionGeometry,
        Radius,
        Height,
        ReselectBasePoint,
        DefineVector,
    }

    public unsafe struct IEditablePointDefinitionMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditablePushPullMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IPrimitiveSphereManager
{
    public IObservableModel Model;
    private IEditableDouble radius;
    private IEditableDouble sweepAngleStart;
    private IEditableDouble sweepAngleEnd;
    private IEditableBool doNotCreateModelHistory;
    private IEditableEnum resultGeometryType;
    private IEditableEnum resultAxisDirection;
    public Selection LastSelection;

    public static IPrimitiveSphereManager* Create()
    {
        IPrimitiveSphereManager* self = (IPrimitiveSphereManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveSphereManager));
        self->radius.SetIsEnabled(true);
        self->sweepAngleStart.SetIsEnabled(true);
        self->sweepAngleEnd.SetIsEnabled(true);
        self->doNotCreateModelHistory.SetIsEnabled(true);
        self->resultGeometryType.SetIsEnabled(true);
        self->resultAxisDirection.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IPrimitiveSphereManager* self)
    {
        self->radius.Model.ReleaseObservers();
        self->sweepAngleStart.Model.ReleaseObservers();
        self->sweepAngleEnd.Model.ReleaseObservers();
        self->doNotCreateModelHistory.Model.ReleaseObservers();
        self->resultGeometryType.Model.ReleaseObservers();
        self->resultAxisDirection.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleStart()
    {
        fixed (IEditableDouble* value = &sweepAngleStart)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleEnd()
    {
        fixed (IEditableDouble* value = &sweepAngleEnd)
        {
            return value;
        }
    }

    public IEditableBool* GetDoNotCreateModelHistory()
    {
        fixed (IEditableBool* value = &doNotCreateModelHistory)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultGeometryType()
    {
        fixed (IEditableEnum* value = &resultGeometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultAxisDirection()
    {
        fixed (IEditableEnum* value = &resultAxisDirection)
        {
            return value;
        }
    }

    public void SelectRadius()
    {
        LastSelection = Selection.Radius;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void DefineVector()
    {
        LastSelection = Selection.DefineVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Radius,
        ReselectBasePoint,
        DefineVector,
    }
}

public unsafe struct IPrimitiveTorusManager
{
    public IObservableModel Model;
    private IEditableDouble radiusInside;
    private IEditableDouble radiusOutside;
    private IEditableDouble sweepAngleStart;
    private IEditableDouble sweepAngleEnd;
    private IEditableBool doNotCreateModelHistory;
    private IEditableEnum resultGeometryType;
    private IEditableEnum resultAxisDirection;
    public Selection LastSelection;

    public static IPrimitiveTorusManager* Create()
    {
        IPrimitiveTorusManager* self = (IPrimitiveTorusManager*)NativeMemory.AllocZeroed((nuint)sizeof(IPrimitiveTorusManager));
        self->radiusInside.SetIsEnabled(true);
        self->radiusOutside.SetIsEnabled(true);
        self->sweepAngleStart.SetIsEnabled(true);
        self->sweepAngleEnd.SetIsEnabled(true);
        self->doNotCreateModelHistory.SetIsEnabled(true);
        self->resultGeometryType.SetIsEnabled(true);
        self->resultAxisDirection.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IPrimitiveTorusManager* self)
    {
        self->radiusInside.Model.ReleaseObservers();
        self->radiusOutside.Model.ReleaseObservers();
        self->sweepAngleStart.Model.ReleaseObservers();
        self->sweepAngleEnd.Model.ReleaseObservers();
        self->doNotCreateModelHistory.Model.ReleaseObservers();
        self->resultGeometryType.Model.ReleaseObservers();
        self->resultAxisDirection.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetRadiusInside()
    {
        fixed (IEditableDouble* value = &radiusInside)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadiusOutside()
    {
        fixed (IEditableDouble* value = &radiusOutside)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleStart()
    {
        fixed (IEditableDouble* value = &sweepAngleStart)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweepAngleEnd()
    {
        fixed (IEditableDouble* value = &sweepAngleEnd)
        {
            return value;
        }
    }

    public IEditableBool* GetDoNotCreateModelHistory()
    {
        fixed (IEditableBool* value = &doNotCreateModelHistory)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultGeometryType()
    {
        fixed (IEditableEnum* value = &resultGeometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetResultAxisDirection()
    {
        fixed (IEditableEnum* value = &resultAxisDirection)
        {
            return value;
        }
    }

    public void SelectRadiusInside()
    {
        LastSelection = Selection.RadiusInside;
        Model.NotifyChanged();
    }

    public void SelectRadiusOutside()
    {
        LastSelection = Selection.RadiusOutside;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void DefineVector()
    {
        LastSelection = Selection.DefineVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RadiusInside,
        RadiusOutside,
        ReselectBasePoint,
        DefineVector,
    }
}
