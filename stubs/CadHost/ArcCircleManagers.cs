// Stand-in for the host CAD program: its arc, circle, chamfer and fillet function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// IWireframeArcEndpointsManager: Tangent, Radius, Diameter, AutoZDepth, CurrentlyEditing.
// IWireframeArcPolarEndpointsManager: IsPickingStart, NumberSelected, Radius, Diameter, StartAngle, EndAngle, CurrentlyEditing.
// IWireframeArcPolarManager: Tangent, Radius, Diameter, StartAngle, EndAngle, IsDirection2, CurrentlyEditing; the action last asked for.
// IWireframeArcTangentManager: Radius, Diameter, Sweep, Method.
// IWireframeChamferChainsManager: Distance, Width, TrimEntities, Style; the selection last asked for.
// IWireframeChamferEntitiesManager: Distance1, Distance2, Angle, Width, TrimEntities, Style.
// IWireframeCircleEdgePointManager: CreateAdditionalGeometry, CurrentGeometryType, EnableTangent, EnableEdgePoint1..3, IsSelectingEdgePoint1..3, Radius, Diameter, Mode; the selection last asked for.
// IWireframeFilletChainsManager: ClearanceDistance, Radius, TrimEntities, Style, Direction; the selection last asked for.
// IWireframeFilletEntitiesManager: TrimEntities, Radius, ClearanceDistance, Style.
// IWireframeCircleCenterpointManager: CreateAdditionalGeometry, CurrentGeometryType, Tangent, EnableCenterPoint, Radius, Diameter, CurrentlyEditing.

public unsafe struct IWireframeArcEndpointsManager
{
    public IObservableModel Model;
    private IEditableBool tangent;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableBool autoZDepth;
    private IEditableEnum currentlyEditing;

    public static IWireframeArcEndpointsManager* Create()
    {
        IWireframeArcEndpointsManager* self = (IWireframeArcEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcEndpointsManager));
        self->tangent.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->autoZDepth.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeArcEndpointsManager* self)
    {
        self->tangent.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->autoZDepth.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTangent()
    {
        fixed (IEditableBool* value = &tangent)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableBool* GetAutoZDepth()
    {
        fixed (IEditableBool* value = &autoZDepth)
        {
            return value;
        }
    }

    public IEditableEnum* GetCurrentlyEditing()
    {
        fixed (IEditableEnum* value = &currentlyEditing)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeArcPolarEndpointsManager
{
    public IObservableModel Model;
    private IEditableBool isPickingStart;
    private IEditableInt numberSelected;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableDouble startAngle;
    private IEditableDouble endAngle;
    private IEditableEnum currentlyEditing;

    public static IWireframeArcPolarEndpointsManager* Create()
    {
        IWireframeArcPolarEndpointsManager* self = (IWireframeArcPolarEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcPolarEndpointsManager));
        self->isPickingStart.SetIsEnabled(true);
        self->numberSelected.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->startAngle.SetIsEnabled(true);
        self->endAngle.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeArcPolarEndpointsManager* self)
    {
        self->isPickingStart.Model.ReleaseObservers();
        self->numberSelected.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->startAngle.Model.ReleaseObservers();
        self->endAngle.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetIsPickingStart()
    {
        fixed (IEditableBool* value = &isPickingStart)
        {
            return value;
        }
    }

    public IEditableInt* GetNumberSelected()
    {
        fixed (IEditableInt* value = &numberSelected)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableDouble* GetStartAngle()
    {
        fixed (IEditableDouble* value = &startAngle)
        {
            return value;
        }
    }

    public IEditableDouble* GetEndAngle()
    {
        fixed (IEditableDouble* value = &endAngle)
        {
            return value;
        }
    }

    public IEditableEnum* GetCurrentlyEditing()
    {
        fixed (IEditableEnum* value = &currentlyEditing)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeArcPolarManager
{
    public IObservableModel Model;
    private IEditableBool tangent;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableDouble startAngle;
    private IEditableDouble endAngle;
    private IEditableBool isDirection2;
    private IEditableEnum currentlyEditing;
    public Selection LastSelection;

    public static IWireframeArcPolarManager* Create()
    {
        IWireframeArcPolarManager* self = (IWireframeArcPolarManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcPolarManager));
        self->tangent.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->startAngle.SetIsEnabled(true);
        self->endAngle.SetIsEnabled(true);
        self->isDirection2.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeArcPolarManager* self)
    {
        self->tangent.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->startAngle.Model.ReleaseObservers();
        self->endAngle.Model.ReleaseObservers();
        self->isDirection2.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTangent()
    {
        fixed (IEditableBool* value = &tangent)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableDouble* GetStartAngle()
    {
        fixed (IEditableDouble* value = &startAngle)
        {
            return value;
        }
    }

    public IEditableDouble* GetEndAngle()
    {
        fixed (IEditableDouble* value = &endAngle)
        {
            return value;
        }
    }

    public IEditableBool* GetIsDirection2()
    {
        fixed (IEditableBool* value = &isDirection2)
        {
            return value;
        }
    }

    public IEditableEnum* GetCurrentlyEditing()
    {
        fixed (IEditableEnum* value = &currentlyEditing)
        {
            return value;
        }
    }

    public void Flip()
    {
        LastSelection = Selection.Flip;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Flip,
    }
}

public unsafe struct IWireframeArcTangentManager
{
    public IObservableModel Model;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableDouble sweep;
    private IEditableEnum method;

    public static IWireframeArcTangentManager* Create()
    {
        IWireframeArcTangentManager* self = (IWireframeArcTangentManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeArcTangentManager));
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->sweep.SetIsEnabled(true);
        self->method.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeArcTangentManager* self)
    {
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->sweep.Model.ReleaseObservers();
        self->method.Model.ReleaseObservers();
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

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableDouble* GetSweep()
    {
        fixed (IEditableDouble* value = &sweep)
        {
            return value;
        }
    }

    public IEditableEnum* GetMethod()
    {
        fixed (IEditableEnum* value = &method)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeArcThreePointsManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeChamferChainsManager
{
    public IObservableModel Model;
    private IEditableDouble distance;
    private IEditableDouble width;
    private IEditableBool trimEntities;
    private IEditableEnum style;
    public Selection LastSelection;

    public static IWireframeChamferChainsManager* Create()
    {
        IWireframeChamferChainsManager* self = (IWireframeChamferChainsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeChamferChainsManager));
        self->distance.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->trimEntities.SetIsEnabled(true);
        self->style.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeChamferChainsManager* self)
    {
        self->distance.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->trimEntities.Model.ReleaseObservers();
        self->style.Model.ReleaseObservers();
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

    public IEditableDouble* GetWidth()
    {
        fixed (IEditableDouble* value = &width)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimEntities()
    {
        fixed (IEditableBool* value = &trimEntities)
        {
            return value;
        }
    }

    public IEditableEnum* GetStyle()
    {
        fixed (IEditableEnum* value = &style)
        {
            return value;
        }
    }

    public void ReselectAllChains()
    {
        LastSelection = Selection.ReselectAllChains;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectAllChains,
    }
}

public unsafe struct IWireframeChamferEntitiesManager
{
    public IObservableModel Model;
    private IEditableDouble distance1;
    private IEditableDouble distance2;
    private IEditableDouble angle;
    private IEditableDouble width;
    private IEditableBool trimEntities;
    private IEditableEnum style;

    public static IWireframeChamferEntitiesManager* Create()
    {
        IWireframeChamferEntitiesManager* self = (IWireframeChamferEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeChamferEntitiesManager));
        self->distance1.SetIsEnabled(true);
        self->distance2.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->trimEntities.SetIsEnabled(true);
        self->style.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeChamferEntitiesManager* self)
    {
        self->distance1.Model.ReleaseObservers();
        self->distance2.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->trimEntities.Model.ReleaseObservers();
        self->style.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetDistance1()
    {
        fixed (IEditableDouble* value = &distance1)
        {
            return value;
        }
    }

    public IEditableDouble* GetDistance2()
    {
        fixed (IEditableDouble* value = &distance2)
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

    public IEditableDouble* GetWidth()
    {
        fixed (IEditableDouble* value = &width)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimEntities()
    {
        fixed (IEditableBool* value = &trimEntities)
        {
            return value;
        }
    }

    public IEditableEnum* GetStyle()
    {
        fixed (IEditableEnum* value = &style)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeCircleEdgePointManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableBool enableTangent;
    private IEditableBool enableEdgePoint1;
    private IEditableBool isSelectingEdgePoint1;
    private IEditableBool enableEdgePoint2;
    private IEditableBool isSelectingEdgePoint2;
    private IEditableBool enableEdgePoint3;
    private IEditableBool isSelectingEdgePoint3;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableEnum mode;
    public Selection LastSelection;

    public static IWireframeCircleEdgePointManager* Create()
    {
        IWireframeCircleEdgePointManager* self = (IWireframeCircleEdgePointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCircleEdgePointManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->enableTangent.SetIsEnabled(true);
        self->enableEdgePoint1.SetIsEnabled(true);
        self->isSelectingEdgePoint1.SetIsEnabled(true);
        self->enableEdgePoint2.SetIsEnabled(true);
        self->isSelectingEdgePoint2.SetIsEnabled(true);
        self->enableEdgePoint3.SetIsEnabled(true);
        self->isSelectingEdgePoint3.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->mode.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCircleEdgePointManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->enableTangent.Model.ReleaseObservers();
        self->enableEdgePoint1.Model.ReleaseObservers();
        self->isSelectingEdgePoint1.Model.ReleaseObservers();
        self->enableEdgePoint2.Model.ReleaseObservers();
        self->isSelectingEdgePoint2.Model.ReleaseObservers();
        self->enableEdgePoint3.Model.ReleaseObservers();
        self->isSelectingEdgePoint3.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->mode.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetCreateAdditionalGeometry()
    {
        fixed (IEditableBool* value = &createAdditionalGeometry)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetCurrentGeometryType()
    {
        fixed (IEditableGeometryType* value = &currentGeometryType)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableTangent()
    {
        fixed (IEditableBool* value = &enableTangent)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableEdgePoint1()
    {
        fixed (IEditableBool* value = &enableEdgePoint1)
        {
            return value;
        }
    }

    public IEditableBool* GetIsSelectingEdgePoint1()
    {
        fixed (IEditableBool* value = &isSelectingEdgePoint1)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableEdgePoint2()
    {
        fixed (IEditableBool* value = &enableEdgePoint2)
        {
            return value;
        }
    }

    public IEditableBool* GetIsSelectingEdgePoint2()
    {
        fixed (IEditableBool* value = &isSelectingEdgePoint2)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableEdgePoint3()
    {
        fixed (IEditableBool* value = &enableEdgePoint3)
        {
            return value;
        }
    }

    public IEditableBool* GetIsSelectingEdgePoint3()
    {
        fixed (IEditableBool* value = &isSelectingEdgePoint3)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableEnum* GetMode()
    {
        fixed (IEditableEnum* value = &mode)
        {
            return value;
        }
    }

    public void ReselectEdgePoint1()
    {
        LastSelection = Selection.ReselectEdgePoint1;
        Model.NotifyChanged();
    }

    public void ReselectEdgePoint2()
    {
        LastSelection = Selection.ReselectEdgePoint2;
        Model.NotifyChanged();
    }

    public void ReselectEdgePoint3()
    {
        LastSelection = Selection.ReselectEdgePoint3;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectEdgePoint1,
        ReselectEdgePoint2,
        ReselectEdgePoint3,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeFilletChainsManager
{
    public IObservableModel Model;
    private IEditableDouble clearanceDistance;
    private IEditableDouble radius;
    private IEditableBool trimEntities;
    private IEditableEnum style;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static IWireframeFilletChainsManager* Create()
    {
        IWireframeFilletChainsManager* self = (IWireframeFilletChainsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeFilletChainsManager));
        self->clearanceDistance.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->trimEntities.SetIsEnabled(true);
        self->style.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeFilletChainsManager* self)
    {
        self->clearanceDistance.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->trimEntities.Model.ReleaseObservers();
        self->style.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetClearanceDistance()
    {
        fixed (IEditableDouble* value = &clearanceDistance)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimEntities()
    {
        fixed (IEditableBool* value = &trimEntities)
        {
            return value;
        }
    }

    public IEditableEnum* GetStyle()
    {
        fixed (IEditableEnum* value = &style)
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

    public void ReselectAllChains()
    {
        LastSelection = Selection.ReselectAllChains;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectAllChains,
    }
}

public unsafe struct IWireframeFilletEntitiesManager
{
    public IObservableModel Model;
    private IEditableBool trimEntities;
    private IEditableDouble radius;
    private IEditableDouble clearanceDistance;
    private IEditableEnum style;

    public static IWireframeFilletEntitiesManager* Create()
    {
        IWireframeFilletEntitiesManager* self = (IWireframeFilletEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeFilletEntitiesManager));
        self->trimEntities.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->clearanceDistance.SetIsEnabled(true);
        self->style.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeFilletEntitiesManager* self)
    {
        self->trimEntities.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->clearanceDistance.Model.ReleaseObservers();
        self->style.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTrimEntities()
    {
        fixed (IEditableBool* value = &trimEntities)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetClearanceDistance()
    {
        fixed (IEditableDouble* value = &clearanceDistance)
        {
            return value;
        }
    }

    public IEditableEnum* GetStyle()
    {
        fixed (IEditableEnum* value = &style)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeCircleCenterpointManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableBool tangent;
    private IEditableBool enableCenterPoint;
    private IEditableDouble radius;
    private IEditableDouble diameter;
    private IEditableEnum currentlyEditing;

    public static IWireframeCircleCenterpointManager* Create()
    {
        IWireframeCircleCenterpointManager* self = (IWireframeCircleCenterpointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCircleCenterpointManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->tangent.SetIsEnabled(true);
        self->enableCenterPoint.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCircleCenterpointManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->tangent.Model.ReleaseObservers();
        self->enableCenterPoint.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetCreateAdditionalGeometry()
    {
        fixed (IEditableBool* value = &createAdditionalGeometry)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetCurrentGeometryType()
    {
        fixed (IEditableGeometryType* value = &currentGeometryType)
        {
            return value;
        }
    }

    public IEditableBool* GetTangent()
    {
        fixed (IEditableBool* value = &tangent)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableCenterPoint()
    {
        fixed (IEditableBool* value = &enableCenterPoint)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableDouble* GetDiameter()
    {
        fixed (IEditableDouble* value = &diameter)
        {
            return value;
        }
    }

    public IEditableEnum* GetCurrentlyEditing()
    {
        fixed (IEditableEnum* value = &currentlyEditing)
        {
            return value;
        }
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}
