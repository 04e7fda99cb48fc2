// Stand-in for the host CAD program: its line and point function managers.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// Each manager lives in native memory from Create to Destroy, so its values' addresses stay put.
// IWireframeLineBisectManager: AutoSelectSolution, Length.
// IWireframeLineEndpointsManager: Tangent, AutoZDepth, Length, Angle, AxisOffset, EntityMode, EntityType, CurrentlyEditing.
// IWireframeLineNormalChainManager: ContactPoint, EndPoint, Spacing, Distance, Number, Height, Length, Direction; the action last asked for.
// IWireframeLineNormalGridManager: ContactPoint, EndPoint, Spacing, Length, Direction; the action last asked for.
// IWireframeLineNormalPointManager: ContactPoint, EndPoint, Modify, Length, CurrentlyEditing, Direction.
// IWireframeLineParallelManager: LinePlacementMethod, DirectionMethod.
// IWireframeLinePerpendicularManager: Length, AutoZDepth, Tangent, CurrentlyEditing, Direction; the action last asked for.
// IWireframeLineTangentThroughPointManager: Length, CurrentlyEditing; the action last asked for.
// IWireframePointDynamicManager: AlongDistance, CurrentlyEditing.
// IWireframePointPositionManager: CurrentlyEditing, Mode.
// IWireframePointSegmentManager: Distance, Number.
// IWireframePointSmallArcsManager: MaximumRadius, IncludePartialArcs, DeleteArcs, SelectEntitiesBy; the action last asked for.

public unsafe struct IWireframeLineBisectManager
{
    public IObservableModel Model;
    private IEditableBool autoSelectSolution;
    private IEditableDouble length;

    public static IWireframeLineBisectManager* Create()
    {
        IWireframeLineBisectManager* self = (IWireframeLineBisectManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineBisectManager));
        self->autoSelectSolution.SetIsEnabled(true);
        self->length.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineBisectManager* self)
    {
        self->autoSelectSolution.Model.ReleaseObservers();
        self->length.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetAutoSelectSolution() => (IEditableBool*)Unsafe.AsPointer(ref autoSelectSolution);
    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
}

public unsafe struct IWireframeLineEndpointsManager
{
    public IObservableModel Model;
    private IEditableBool tangent;
    private IEditableBool autoZDepth;
    private IEditableDouble length;
    private IEditableDouble angle;
    private IEditableDouble axisOffset;
    private IEditableEnum entityMode;
    private IEditableEnum entityType;
    private IEditableEnum currentlyEditing;

    public static IWireframeLineEndpointsManager* Create()
    {
        IWireframeLineEndpointsManager* self = (IWireframeLineEndpointsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineEndpointsManager));
        self->tangent.SetIsEnabled(true);
        self->autoZDepth.SetIsEnabled(true);
        self->length.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->axisOffset.SetIsEnabled(true);
        self->entityMode.SetIsEnabled(true);
        self->entityType.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineEndpointsManager* self)
    {
        self->tangent.Model.ReleaseObservers();
        self->autoZDepth.Model.ReleaseObservers();
        self->length.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->axisOffset.Model.ReleaseObservers();
        self->entityMode.Model.ReleaseObservers();
        self->entityType.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTangent() => (IEditableBool*)Unsafe.AsPointer(ref tangent);
    public IEditableBool* GetAutoZDepth() => (IEditableBool*)Unsafe.AsPointer(ref autoZDepth);
    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableDouble* GetAngle() => (IEditableDouble*)Unsafe.AsPointer(ref angle);
    public IEditableDouble* GetAxisOffset() => (IEditableDouble*)Unsafe.AsPointer(ref axisOffset);
    public IEditableEnum* GetEntityMode() => (IEditableEnum*)Unsafe.AsPointer(ref entityMode);
    public IEditableEnum* GetEntityType() => (IEditableEnum*)Unsafe.AsPointer(ref entityType);
    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);
}

public unsafe struct IWireframeLineNormalChainManager
{
    public IObservableModel Model;
    private IEditableBool contactPoint;
    private IEditableBool endPoint;
    private IEditableSpacingMethod spacing;
    private IEditableDouble distance;
    private IEditableInt number;
    private IEditableDouble height;
    private IEditableDouble length;
    private IEditableOffsetDirection direction;
    public Selection LastSelection;

    public static IWireframeLineNormalChainManager* Create()
    {
        IWireframeLineNormalChainManager* self = (IWireframeLineNormalChainManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalChainManager));
        self->contactPoint.SetIsEnabled(true);
        self->endPoint.SetIsEnabled(true);
        self->spacing.Value.SetIsEnabled(true);
        self->distance.SetIsEnabled(true);
        self->number.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->length.SetIsEnabled(true);
        self->direction.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineNormalChainManager* self)
    {
        self->contactPoint.Model.ReleaseObservers();
        self->endPoint.Model.ReleaseObservers();
        self->spacing.Value.Model.ReleaseObservers();
        self->distance.Model.ReleaseObservers();
        self->number.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->length.Model.ReleaseObservers();
        self->direction.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetContactPoint() => (IEditableBool*)Unsafe.AsPointer(ref contactPoint);
    public IEditableBool* GetEndPoint() => (IEditableBool*)Unsafe.AsPointer(ref endPoint);
    public IEditableSpacingMethod* GetSpacing() => (IEditableSpacingMethod*)Unsafe.AsPointer(ref spacing);
    public IEditableDouble* GetDistance() => (IEditableDouble*)Unsafe.AsPointer(ref distance);
    public IEditableInt* GetNumber() => (IEditableInt*)Unsafe.AsPointer(ref number);
    public IEditableDouble* GetHeight() => (IEditableDouble*)Unsafe.AsPointer(ref height);
    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableOffsetDirection* GetDirection() => (IEditableOffsetDirection*)Unsafe.AsPointer(ref direction);

    public void GeometryAdd() => Record(Selection.GeometryAdd);
    public void GeometryReSelect() => Record(Selection.GeometryReSelect);
    public void GeometryRemove() => Record(Selection.GeometryRemove);
    public void GeometryGotFocus() => Record(Selection.GeometryGotFocus);
    public void GeometryLostFocus() => Record(Selection.GeometryLostFocus);
    public void ChainAdd() => Record(Selection.ChainAdd);
    public void ChainReSelect() => Record(Selection.ChainReSelect);
    public void ChainRemove() => Record(Selection.ChainRemove);
    public void ChainGotFocus() => Record(Selection.ChainGotFocus);
    public void ChainLostFocus() => Record(Selection.ChainLostFocus);

    private void Record(Selection selection)
    {
        LastSelection = selection;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        GeometryAdd,
        GeometryReSelect,
        GeometryRemove,
        GeometryGotFocus,
        GeometryLostFocus,
        ChainAdd,
        ChainReSelect,
        ChainRemove,
        ChainGotFocus,
        ChainLostFocus,
    }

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
    private IEditableBool contactPoint;
    private IEditableBool endPoint;
    private IEditableDouble spacing;
    private IEditableDouble length;
    private IEditableOffsetDirection direction;
    public Selection LastSelection;

    public static IWireframeLineNormalGridManager* Create()
    {
        IWireframeLineNormalGridManager* self = (IWireframeLineNormalGridManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalGridManager));
        self->contactPoint.SetIsEnabled(true);
        self->endPoint.SetIsEnabled(true);
        self->spacing.SetIsEnabled(true);
        self->length.SetIsEnabled(true);
        self->direction.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineNormalGridManager* self)
    {
        self->contactPoint.Model.ReleaseObservers();
        self->endPoint.Model.ReleaseObservers();
        self->spacing.Model.ReleaseObservers();
        self->length.Model.ReleaseObservers();
        self->direction.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetContactPoint() => (IEditableBool*)Unsafe.AsPointer(ref contactPoint);
    public IEditableBool* GetEndPoint() => (IEditableBool*)Unsafe.AsPointer(ref endPoint);
    public IEditableDouble* GetSpacing() => (IEditableDouble*)Unsafe.AsPointer(ref spacing);
    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableOffsetDirection* GetDirection() => (IEditableOffsetDirection*)Unsafe.AsPointer(ref direction);

    public void SelectGeometry() => Record(Selection.SelectGeometry);
    public void ReselectGeometry() => Record(Selection.ReselectGeometry);
    public void RemoveGeometry() => Record(Selection.RemoveGeometry);
    public void ListGotFocus() => Record(Selection.ListGotFocus);
    public void ListLostFocus() => Record(Selection.ListLostFocus);
    public void SelectOrigin() => Record(Selection.SelectOrigin);

    private void Record(Selection selection)
    {
        LastSelection = selection;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectGeometry,
        ReselectGeometry,
        RemoveGeometry,
        ListGotFocus,
        ListLostFocus,
        SelectOrigin,
    }

    public unsafe struct IEditableOffsetDirection
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeLineNormalPointManager
{
    public IObservableModel Model;
    private IEditableBool contactPoint;
    private IEditableBool endPoint;
    private IEditableBool modify;
    private IEditableDouble length;
    private IEditableEnum currentlyEditing;
    private IEditableEnum direction;

    public static IWireframeLineNormalPointManager* Create()
    {
        IWireframeLineNormalPointManager* self = (IWireframeLineNormalPointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineNormalPointManager));
        self->contactPoint.SetIsEnabled(true);
        self->endPoint.SetIsEnabled(true);
        self->modify.SetIsEnabled(true);
        self->length.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineNormalPointManager* self)
    {
        self->contactPoint.Model.ReleaseObservers();
        self->endPoint.Model.ReleaseObservers();
        self->modify.Model.ReleaseObservers();
        self->length.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetContactPoint() => (IEditableBool*)Unsafe.AsPointer(ref contactPoint);
    public IEditableBool* GetEndPoint() => (IEditableBool*)Unsafe.AsPointer(ref endPoint);
    public IEditableBool* GetModify() => (IEditableBool*)Unsafe.AsPointer(ref modify);
    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);
    public IEditableEnum* GetDirection() => (IEditableEnum*)Unsafe.AsPointer(ref direction);
}

public unsafe struct IWireframeLineParallelManager
{
    public IObservableModel Model;
    private IEditableLinePlacementMethod linePlacementMethod;
    private IEditableDirectionMethod directionMethod;

    public static IWireframeLineParallelManager* Create()
    {
        IWireframeLineParallelManager* self = (IWireframeLineParallelManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineParallelManager));
        self->linePlacementMethod.Value.SetIsEnabled(true);
        self->directionMethod.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineParallelManager* self)
    {
        self->linePlacementMethod.Value.Model.ReleaseObservers();
        self->directionMethod.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableLinePlacementMethod* GetLinePlacementMethod() => (IEditableLinePlacementMethod*)Unsafe.AsPointer(ref linePlacementMethod);
    public IEditableDirectionMethod* GetDirectionMethod() => (IEditableDirectionMethod*)Unsafe.AsPointer(ref directionMethod);

    public unsafe struct IEditableDirectionMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLinePlacementMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeLinePerpendicularManager
{
    public IObservableModel Model;
    private IEditableDouble length;
    private IEditableBool autoZDepth;
    private IEditableBool tangent;
    private IEditableEnum currentlyEditing;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static IWireframeLinePerpendicularManager* Create()
    {
        IWireframeLinePerpendicularManager* self = (IWireframeLinePerpendicularManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLinePerpendicularManager));
        self->length.SetIsEnabled(true);
        self->autoZDepth.SetIsEnabled(true);
        self->tangent.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLinePerpendicularManager* self)
    {
        self->length.Model.ReleaseObservers();
        self->autoZDepth.Model.ReleaseObservers();
        self->tangent.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableBool* GetAutoZDepth() => (IEditableBool*)Unsafe.AsPointer(ref autoZDepth);
    public IEditableBool* GetTangent() => (IEditableBool*)Unsafe.AsPointer(ref tangent);
    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);
    public IEditableEnum* GetDirection() => (IEditableEnum*)Unsafe.AsPointer(ref direction);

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

public unsafe struct IWireframeLineTangentThroughPointManager
{
    public IObservableModel Model;
    private IEditableDouble length;
    private IEditableEnum currentlyEditing;
    public Selection LastSelection;

    public static IWireframeLineTangentThroughPointManager* Create()
    {
        IWireframeLineTangentThroughPointManager* self = (IWireframeLineTangentThroughPointManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeLineTangentThroughPointManager));
        self->length.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeLineTangentThroughPointManager* self)
    {
        self->length.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetLength() => (IEditableDouble*)Unsafe.AsPointer(ref length);
    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);

    public void ReselectReferenceEntity()
    {
        LastSelection = Selection.ReselectReferenceEntity;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectReferenceEntity,
    }
}

public unsafe struct IWireframePointDynamicManager
{
    public IObservableModel Model;
    private IEditableDouble alongDistance;
    private IEditableEnum currentlyEditing;

    public static IWireframePointDynamicManager* Create()
    {
        IWireframePointDynamicManager* self = (IWireframePointDynamicManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointDynamicManager));
        self->alongDistance.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframePointDynamicManager* self)
    {
        self->alongDistance.Model.ReleaseObservers();
        self->currentlyEditing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetAlongDistance() => (IEditableDouble*)Unsafe.AsPointer(ref alongDistance);
    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);
}

public unsafe struct IWireframePointPositionManager
{
    public IObservableModel Model;
    private IEditableEnum currentlyEditing;
    private IEditableEnum mode;

    public static IWireframePointPositionManager* Create()
    {
        IWireframePointPositionManager* self = (IWireframePointPositionManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointPositionManager));
        self->currentlyEditing.SetIsEnabled(true);
        self->mode.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframePointPositionManager* self)
    {
        self->currentlyEditing.Model.ReleaseObservers();
        self->mode.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableEnum* GetCurrentlyEditing() => (IEditableEnum*)Unsafe.AsPointer(ref currentlyEditing);
    public IEditableEnum* GetMode() => (IEditableEnum*)Unsafe.AsPointer(ref mode);
}

public unsafe struct IWireframePointSegmentManager
{
    public IObservableModel Model;
    private IEditableDouble distance;
    private IEditableInt number;

    public static IWireframePointSegmentManager* Create()
    {
        IWireframePointSegmentManager* self = (IWireframePointSegmentManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointSegmentManager));
        self->distance.SetIsEnabled(true);
        self->number.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframePointSegmentManager* self)
    {
        self->distance.Model.ReleaseObservers();
        self->number.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetDistance() => (IEditableDouble*)Unsafe.AsPointer(ref distance);
    public IEditableInt* GetNumber() => (IEditableInt*)Unsafe.AsPointer(ref number);

    public unsafe struct IEditableSelectionMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframePointSmallArcsManager
{
    public IObservableModel Model;
    private IEditableDouble maximumRadius;
    private IEditableBool includePartialArcs;
    private IEditableBool deleteArcs;
    private IEditableEnum selectEntitiesBy;
    public Selection LastSelection;

    public static IWireframePointSmallArcsManager* Create()
    {
        IWireframePointSmallArcsManager* self = (IWireframePointSmallArcsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePointSmallArcsManager));
        self->maximumRadius.SetIsEnabled(true);
        self->includePartialArcs.SetIsEnabled(true);
        self->deleteArcs.SetIsEnabled(true);
        self->selectEntitiesBy.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframePointSmallArcsManager* self)
    {
        self->maximumRadius.Model.ReleaseObservers();
        self->includePartialArcs.Model.ReleaseObservers();
        self->deleteArcs.Model.ReleaseObservers();
        self->selectEntitiesBy.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetMaximumRadius() => (IEditableDouble*)Unsafe.AsPointer(ref maximumRadius);
    public IEditableBool* GetIncludePartialArcs() => (IEditableBool*)Unsafe.AsPointer(ref includePartialArcs);
    public IEditableBool* GetDeleteArcs() => (IEditableBool*)Unsafe.AsPointer(ref deleteArcs);
    public IEditableEnum* GetSelectEntitiesBy() => (IEditableEnum*)Unsafe.AsPointer(ref selectEntitiesBy);

    public void SelectManual()
    {
        LastSelection = Selection.SelectManual;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectManual,
    }
}
