// Stand-in for the host CAD program: its curve function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// IWireframeCurveCenterManager: ChordHeightTolerance; the dialog button last pressed.
// IWireframeCurveConstantParameterManager: ChordHeightTolerance.
// IWireframeCurveDynamicManager: ChordHeightTolerance.
// IWireframeCurveFlowlineManager: ChordHeightTolerance, ChordHeight, Distance, Number, SelectionName, Method, CreateCurvesIn; the selection last asked for.
// IWireframeCurveIntersectionManager: ChordHeightTolerance, Set1, Set2, JoinCurvesIntoEntity, FindMultipleSolutions; the selection last asked for.
// IWireframeCurveOnAllEdgesManager: OnlyOpenEdges, OpenEdgesTolerance, IgnoreSharedEdges, BreakAngle, EdgeAngleTolerance, FitArcsAndLines, KeepLoopsOn; the selection last asked for.
// IWireframeCurveOnOneEdgeManager: BreakAngle, EdgeAngleTolerance, FitArcsAndLines.
// IWireframeCurvePartingLineManager: ChordHeight, Distance, Angle, Method; the selection last asked for.
// IWireframeCurveSliceAlongCurveManager: SpacingDistance, SpacingNumber, ChordHeight, Margin1, Margin2, ChainName, JoinCurvesIntoEntity, CreatePoints, CreatePlaneAtSlice, FindMultipleSolutions, AreMarginsLocked, SpacingBy; the selection last asked for.
// IWireframeCurveSliceManager: Spacing, Offset, PlaneName, JoinCurvesIntoEntity, CreatePlaneAtSlice, FindMultipleSolutions; the selection last asked for.
// Each selection or action records itself in LastSelection and notifies the manager's model.

public unsafe struct IWireframeCurveCenterManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeightTolerance;
    public Selection LastSelection;

    public static IWireframeCurveCenterManager* Create()
    {
        IWireframeCurveCenterManager* self = (IWireframeCurveCenterManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveCenterManager));
        self->chordHeightTolerance.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveCenterManager* self)
    {
        self->chordHeightTolerance.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeightTolerance() { fixed (IEditableDouble* value = &chordHeightTolerance) { return value; } }

    public void OK() { LastSelection = Selection.OK; Model.NotifyChanged(); }
    public void Apply() { LastSelection = Selection.Apply; Model.NotifyChanged(); }
    public void Cancel() { LastSelection = Selection.Cancel; Model.NotifyChanged(); }
    public void Help() { LastSelection = Selection.Help; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        OK,
        Apply,
        Cancel,
        Help,
    }
}

public unsafe struct IWireframeCurveConstantParameterManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeightTolerance;

    public static IWireframeCurveConstantParameterManager* Create()
    {
        IWireframeCurveConstantParameterManager* self = (IWireframeCurveConstantParameterManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveConstantParameterManager));
        self->chordHeightTolerance.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveConstantParameterManager* self)
    {
        self->chordHeightTolerance.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeightTolerance() { fixed (IEditableDouble* value = &chordHeightTolerance) { return value; } }
}

public unsafe struct IWireframeCurveDynamicManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeightTolerance;

    public static IWireframeCurveDynamicManager* Create()
    {
        IWireframeCurveDynamicManager* self = (IWireframeCurveDynamicManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveDynamicManager));
        self->chordHeightTolerance.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveDynamicManager* self)
    {
        self->chordHeightTolerance.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeightTolerance() { fixed (IEditableDouble* value = &chordHeightTolerance) { return value; } }
}

public unsafe struct IWireframeCurveFlowlineManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeightTolerance;
    private IEditableDouble chordHeight;
    private IEditableDouble distance;
    private IEditableInt number;
    private IEditableString selectionName;
    private IEditableEnum method;
    private IEditableEnum createCurvesIn;
    public Selection LastSelection;

    public static IWireframeCurveFlowlineManager* Create()
    {
        IWireframeCurveFlowlineManager* self = (IWireframeCurveFlowlineManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveFlowlineManager));
        self->chordHeightTolerance.SetIsEnabled(true);
        self->chordHeight.SetIsEnabled(true);
        self->distance.SetIsEnabled(true);
        self->number.SetIsEnabled(true);
        self->selectionName.SetIsEnabled(true);
        self->method.SetIsEnabled(true);
        self->createCurvesIn.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveFlowlineManager* self)
    {
        self->chordHeightTolerance.Model.ReleaseObservers();
        self->chordHeight.Model.ReleaseObservers();
        self->distance.Model.ReleaseObservers();
        self->number.Model.ReleaseObservers();
        self->selectionName.Model.ReleaseObservers();
        self->selectionName.Release();
        self->method.Model.ReleaseObservers();
        self->createCurvesIn.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeightTolerance() { fixed (IEditableDouble* value = &chordHeightTolerance) { return value; } }
    public IEditableDouble* GetChordHeight() { fixed (IEditableDouble* value = &chordHeight) { return value; } }
    public IEditableDouble* GetDistance() { fixed (IEditableDouble* value = &distance) { return value; } }
    public IEditableInt* GetNumber() { fixed (IEditableInt* value = &number) { return value; } }
    public IEditableString* GetSelectionName() { fixed (IEditableString* value = &selectionName) { return value; } }
    public IEditableEnum* GetMethod() { fixed (IEditableEnum* value = &method) { return value; } }
    public IEditableEnum* GetCreateCurvesIn() { fixed (IEditableEnum* value = &createCurvesIn) { return value; } }

    public void Reselect() { LastSelection = Selection.Reselect; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        Reselect,
    }
}

public unsafe struct IWireframeCurveIntersectionManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeightTolerance;
    private IEditableDouble set1;
    private IEditableDouble set2;
    private IEditableBool joinCurvesIntoEntity;
    private IEditableBool findMultipleSolutions;
    public Selection LastSelection;

    public static IWireframeCurveIntersectionManager* Create()
    {
        IWireframeCurveIntersectionManager* self = (IWireframeCurveIntersectionManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveIntersectionManager));
        self->chordHeightTolerance.SetIsEnabled(true);
        self->set1.SetIsEnabled(true);
        self->set2.SetIsEnabled(true);
        self->joinCurvesIntoEntity.SetIsEnabled(true);
        self->findMultipleSolutions.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveIntersectionManager* self)
    {
        self->chordHeightTolerance.Model.ReleaseObservers();
        self->set1.Model.ReleaseObservers();
        self->set2.Model.ReleaseObservers();
        self->joinCurvesIntoEntity.Model.ReleaseObservers();
        self->findMultipleSolutions.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeightTolerance() { fixed (IEditableDouble* value = &chordHeightTolerance) { return value; } }
    public IEditableDouble* GetSet1() { fixed (IEditableDouble* value = &set1) { return value; } }
    public IEditableDouble* GetSet2() { fixed (IEditableDouble* value = &set2) { return value; } }
    public IEditableBool* GetJoinCurvesIntoEntity() { fixed (IEditableBool* value = &joinCurvesIntoEntity) { return value; } }
    public IEditableBool* GetFindMultipleSolutions() { fixed (IEditableBool* value = &findMultipleSolutions) { return value; } }

    public void SelectionSet1RemoveEntity() { LastSelection = Selection.SelectionSet1RemoveEntity; Model.NotifyChanged(); }
    public void SelectionSet1SelectEntity() { LastSelection = Selection.SelectionSet1SelectEntity; Model.NotifyChanged(); }
    public void SelectionSet1ReselectEntity() { LastSelection = Selection.SelectionSet1ReselectEntity; Model.NotifyChanged(); }
    public void SelectionSet2RemoveEntity() { LastSelection = Selection.SelectionSet2RemoveEntity; Model.NotifyChanged(); }
    public void SelectionSet2SelectEntity() { LastSelection = Selection.SelectionSet2SelectEntity; Model.NotifyChanged(); }
    public void SelectionSet2ReselectEntity() { LastSelection = Selection.SelectionSet2ReselectEntity; Model.NotifyChanged(); }
    public void SelectionSet1ListGotFocus() { LastSelection = Selection.SelectionSet1ListGotFocus; Model.NotifyChanged(); }
    public void SelectionSet1ListLostFocus() { LastSelection = Selection.SelectionSet1ListLostFocus; Model.NotifyChanged(); }
    public void SelectionSet2ListGotFocus() { LastSelection = Selection.SelectionSet2ListGotFocus; Model.NotifyChanged(); }
    public void SelectionSet2ListLostFocus() { LastSelection = Selection.SelectionSet2ListLostFocus; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        SelectionSet1RemoveEntity,
        SelectionSet1SelectEntity,
        SelectionSet1ReselectEntity,
        SelectionSet2RemoveEntity,
        SelectionSet2SelectEntity,
        SelectionSet2ReselectEntity,
        SelectionSet1ListGotFocus,
        SelectionSet1ListLostFocus,
        SelectionSet2ListGotFocus,
        SelectionSet2ListLostFocus,
    }
}

public unsafe struct IWireframeCurveOnAllEdgesManager
{
    public IObservableModel Model;
    private IEditableBool onlyOpenEdges;
    private IEditableDouble openEdgesTolerance;
    private IEditableBool ignoreSharedEdges;
    private IEditableDouble breakAngle;
    private IEditableDouble edgeAngleTolerance;
    private IEditableBool fitArcsAndLines;
    private IEditableEnum keepLoopsOn;
    public Selection LastSelection;

    public static IWireframeCurveOnAllEdgesManager* Create()
    {
        IWireframeCurveOnAllEdgesManager* self = (IWireframeCurveOnAllEdgesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveOnAllEdgesManager));
        self->onlyOpenEdges.SetIsEnabled(true);
        self->openEdgesTolerance.SetIsEnabled(true);
        self->ignoreSharedEdges.SetIsEnabled(true);
        self->breakAngle.SetIsEnabled(true);
        self->edgeAngleTolerance.SetIsEnabled(true);
        self->fitArcsAndLines.SetIsEnabled(true);
        self->keepLoopsOn.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveOnAllEdgesManager* self)
    {
        self->onlyOpenEdges.Model.ReleaseObservers();
        self->openEdgesTolerance.Model.ReleaseObservers();
        self->ignoreSharedEdges.Model.ReleaseObservers();
        self->breakAngle.Model.ReleaseObservers();
        self->edgeAngleTolerance.Model.ReleaseObservers();
        self->fitArcsAndLines.Model.ReleaseObservers();
        self->keepLoopsOn.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetOnlyOpenEdges() { fixed (IEditableBool* value = &onlyOpenEdges) { return value; } }
    public IEditableDouble* GetOpenEdgesTolerance() { fixed (IEditableDouble* value = &openEdgesTolerance) { return value; } }
    public IEditableBool* GetIgnoreSharedEdges() { fixed (IEditableBool* value = &ignoreSharedEdges) { return value; } }
    public IEditableDouble* GetBreakAngle() { fixed (IEditableDouble* value = &breakAngle) { return value; } }
    public IEditableDouble* GetEdgeAngleTolerance() { fixed (IEditableDouble* value = &edgeAngleTolerance) { return value; } }
    public IEditableBool* GetFitArcsAndLines() { fixed (IEditableBool* value = &fitArcsAndLines) { return value; } }
    public IEditableEnum* GetKeepLoopsOn() { fixed (IEditableEnum* value = &keepLoopsOn) { return value; } }

    public void ReselectAll() { LastSelection = Selection.ReselectAll; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        ReselectAll,
    }
}

public unsafe struct IWireframeCurveOnOneEdgeManager
{
    public IObservableModel Model;
    private IEditableDouble breakAngle;
    private IEditableDouble edgeAngleTolerance;
    private IEditableBool fitArcsAndLines;

    public static IWireframeCurveOnOneEdgeManager* Create()
    {
        IWireframeCurveOnOneEdgeManager* self = (IWireframeCurveOnOneEdgeManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveOnOneEdgeManager));
        self->breakAngle.SetIsEnabled(true);
        self->edgeAngleTolerance.SetIsEnabled(true);
        self->fitArcsAndLines.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveOnOneEdgeManager* self)
    {
        self->breakAngle.Model.ReleaseObservers();
        self->edgeAngleTolerance.Model.ReleaseObservers();
        self->fitArcsAndLines.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetBreakAngle() { fixed (IEditableDouble* value = &breakAngle) { return value; } }
    public IEditableDouble* GetEdgeAngleTolerance() { fixed (IEditableDouble* value = &edgeAngleTolerance) { return value; } }
    public IEditableBool* GetFitArcsAndLines() { fixed (IEditableBool* value = &fitArcsAndLines) { return value; } }
}

public unsafe struct IWireframeCurvePartingLineManager
{
    public IObservableModel Model;
    private IEditableDouble chordHeight;
    private IEditableDouble distance;
    private IEditableDouble angle;
    private IEditableEnum method;
    public Selection LastSelection;

    public static IWireframeCurvePartingLineManager* Create()
    {
        IWireframeCurvePartingLineManager* self = (IWireframeCurvePartingLineManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurvePartingLineManager));
        self->chordHeight.SetIsEnabled(true);
        self->distance.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->method.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurvePartingLineManager* self)
    {
        self->chordHeight.Model.ReleaseObservers();
        self->distance.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->method.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetChordHeight() { fixed (IEditableDouble* value = &chordHeight) { return value; } }
    public IEditableDouble* GetDistance() { fixed (IEditableDouble* value = &distance) { return value; } }
    public IEditableDouble* GetAngle() { fixed (IEditableDouble* value = &angle) { return value; } }
    public IEditableEnum* GetMethod() { fixed (IEditableEnum* value = &method) { return value; } }

    public void AddSelection() { LastSelection = Selection.AddSelection; Model.NotifyChanged(); }
    public void RemoveSelection() { LastSelection = Selection.RemoveSelection; Model.NotifyChanged(); }
    public void ReselectAll() { LastSelection = Selection.ReselectAll; Model.NotifyChanged(); }
    public void ListGotFocus() { LastSelection = Selection.ListGotFocus; Model.NotifyChanged(); }
    public void ListLostFocus() { LastSelection = Selection.ListLostFocus; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        AddSelection,
        RemoveSelection,
        ReselectAll,
        ListGotFocus,
        ListLostFocus,
    }
}

public unsafe struct IWireframeCurveShortestPathManager
{
    public IObservableModel Model;
}

public unsafe struct IWireframeCurveSliceAlongCurveManager
{
    public IObservableModel Model;
    private IEditableDouble spacingDistance;
    private IEditableInt spacingNumber;
    private IEditableDouble chordHeight;
    private IEditableDouble margin1;
    private IEditableDouble margin2;
    private IEditableString chainName;
    private IEditableBool joinCurvesIntoEntity;
    private IEditableBool createPoints;
    private IEditableBool createPlaneAtSlice;
    private IEditableBool findMultipleSolutions;
    private IEditableBool areMarginsLocked;
    private IEditableSpacingMethod spacingBy;
    public Selection LastSelection;

    public static IWireframeCurveSliceAlongCurveManager* Create()
    {
        IWireframeCurveSliceAlongCurveManager* self = (IWireframeCurveSliceAlongCurveManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveSliceAlongCurveManager));
        self->spacingDistance.SetIsEnabled(true);
        self->spacingNumber.SetIsEnabled(true);
        self->chordHeight.SetIsEnabled(true);
        self->margin1.SetIsEnabled(true);
        self->margin2.SetIsEnabled(true);
        self->chainName.SetIsEnabled(true);
        self->joinCurvesIntoEntity.SetIsEnabled(true);
        self->createPoints.SetIsEnabled(true);
        self->createPlaneAtSlice.SetIsEnabled(true);
        self->findMultipleSolutions.SetIsEnabled(true);
        self->areMarginsLocked.SetIsEnabled(true);
        self->spacingBy.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveSliceAlongCurveManager* self)
    {
        self->spacingDistance.Model.ReleaseObservers();
        self->spacingNumber.Model.ReleaseObservers();
        self->chordHeight.Model.ReleaseObservers();
        self->margin1.Model.ReleaseObservers();
        self->margin2.Model.ReleaseObservers();
        self->chainName.Model.ReleaseObservers();
        self->chainName.Release();
        self->joinCurvesIntoEntity.Model.ReleaseObservers();
        self->createPoints.Model.ReleaseObservers();
        self->createPlaneAtSlice.Model.ReleaseObservers();
        self->findMultipleSolutions.Model.ReleaseObservers();
        self->areMarginsLocked.Model.ReleaseObservers();
        self->spacingBy.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetSpacingDistance() { fixed (IEditableDouble* value = &spacingDistance) { return value; } }
    public IEditableInt* GetSpacingNumber() { fixed (IEditableInt* value = &spacingNumber) { return value; } }
    public IEditableDouble* GetChordHeight() { fixed (IEditableDouble* value = &chordHeight) { return value; } }
    public IEditableDouble* GetMargin1() { fixed (IEditableDouble* value = &margin1) { return value; } }
    public IEditableDouble* GetMargin2() { fixed (IEditableDouble* value = &margin2) { return value; } }
    public IEditableString* GetChainName() { fixed (IEditableString* value = &chainName) { return value; } }
    public IEditableBool* GetJoinCurvesIntoEntity() { fixed (IEditableBool* value = &joinCurvesIntoEntity) { return value; } }
    public IEditableBool* GetCreatePoints() { fixed (IEditableBool* value = &createPoints) { return value; } }
    public IEditableBool* GetCreatePlaneAtSlice() { fixed (IEditableBool* value = &createPlaneAtSlice) { return value; } }
    public IEditableBool* GetFindMultipleSolutions() { fixed (IEditableBool* value = &findMultipleSolutions) { return value; } }
    public IEditableBool* GetAreMarginsLocked() { fixed (IEditableBool* value = &areMarginsLocked) { return value; } }
    public IEditableSpacingMethod* GetSpacingBy() { fixed (IEditableSpacingMethod* value = &spacingBy) { return value; } }

    public void ChainNameGotFocus() { LastSelection = Selection.ChainNameGotFocus; Model.NotifyChanged(); }
    public void ChainNameLostFocus() { LastSelection = Selection.ChainNameLostFocus; Model.NotifyChanged(); }
    public void SelectGeometry() { LastSelection = Selection.SelectGeometry; Model.NotifyChanged(); }
    public void ReselectGeometry() { LastSelection = Selection.ReselectGeometry; Model.NotifyChanged(); }
    public void RemoveGeometry() { LastSelection = Selection.RemoveGeometry; Model.NotifyChanged(); }
    public void ListGotFocus() { LastSelection = Selection.ListGotFocus; Model.NotifyChanged(); }
    public void ListLostFocus() { LastSelection = Selection.ListLostFocus; Model.NotifyChanged(); }
    public void AlongChain() { LastSelection = Selection.AlongChain; Model.NotifyChanged(); }
    public void AddPlane() { LastSelection = Selection.AddPlane; Model.NotifyChanged(); }
    public void Remove() { LastSelection = Selection.Remove; Model.NotifyChanged(); }
    public void Reset() { LastSelection = Selection.Reset; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        ChainNameGotFocus,
        ChainNameLostFocus,
        SelectGeometry,
        ReselectGeometry,
        RemoveGeometry,
        ListGotFocus,
        ListLostFocus,
        AlongChain,
        AddPlane,
        Remove,
        Reset,
    }

    public unsafe struct IEditableSpacingMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeCurveSliceManager
{
    public IObservableModel Model;
    private IEditableDouble spacing;
    private IEditableDouble offset;
    private IEditableString planeName;
    private IEditableBool joinCurvesIntoEntity;
    private IEditableBool createPlaneAtSlice;
    private IEditableBool findMultipleSolutions;
    public Selection LastSelection;

    public static IWireframeCurveSliceManager* Create()
    {
        IWireframeCurveSliceManager* self = (IWireframeCurveSliceManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCurveSliceManager));
        self->spacing.SetIsEnabled(true);
        self->offset.SetIsEnabled(true);
        self->planeName.SetIsEnabled(true);
        self->joinCurvesIntoEntity.SetIsEnabled(true);
        self->createPlaneAtSlice.SetIsEnabled(true);
        self->findMultipleSolutions.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCurveSliceManager* self)
    {
        self->spacing.Model.ReleaseObservers();
        self->offset.Model.ReleaseObservers();
        self->planeName.Model.ReleaseObservers();
        self->planeName.Release();
        self->joinCurvesIntoEntity.Model.ReleaseObservers();
        self->createPlaneAtSlice.Model.ReleaseObservers();
        self->findMultipleSolutions.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetSpacing() { fixed (IEditableDouble* value = &spacing) { return value; } }
    public IEditableDouble* GetOffset() { fixed (IEditableDouble* value = &offset) { return value; } }
    public IEditableString* GetPlaneName() { fixed (IEditableString* value = &planeName) { return value; } }
    public IEditableBool* GetJoinCurvesIntoEntity() { fixed (IEditableBool* value = &joinCurvesIntoEntity) { return value; } }
    public IEditableBool* GetCreatePlaneAtSlice() { fixed (IEditableBool* value = &createPlaneAtSlice) { return value; } }
    public IEditableBool* GetFindMultipleSolutions() { fixed (IEditableBool* value = &findMultipleSolutions) { return value; } }

    public void PlaneNameGotFocus() { LastSelection = Selection.PlaneNameGotFocus; Model.NotifyChanged(); }
    public void PlaneNameLostFocus() { LastSelection = Selection.PlaneNameLostFocus; Model.NotifyChanged(); }
    public void SelectGeometry() { LastSelection = Selection.SelectGeometry; Model.NotifyChanged(); }
    public void ReselectGeometry() { LastSelection = Selection.ReselectGeometry; Model.NotifyChanged(); }
    public void RemoveGeometry() { LastSelection = Selection.RemoveGeometry; Model.NotifyChanged(); }
    public void ListGotFocus() { LastSelection = Selection.ListGotFocus; Model.NotifyChanged(); }
    public void ListLostFocus() { LastSelection = Selection.ListLostFocus; Model.NotifyChanged(); }
    public void AlongAxis() { LastSelection = Selection.AlongAxis; Model.NotifyChanged(); }
    public void Dynamic() { LastSelection = Selection.Dynamic; Model.NotifyChanged(); }
    public void Line() { LastSelection = Selection.Line; Model.NotifyChanged(); }
    public void ThreePoints() { LastSelection = Selection.ThreePoints; Model.NotifyChanged(); }
    public void Entities() { LastSelection = Selection.Entities; Model.NotifyChanged(); }
    public void Normal() { LastSelection = Selection.Normal; Model.NotifyChanged(); }
    public void List() { LastSelection = Selection.List; Model.NotifyChanged(); }

    public enum Selection
    {
        None,
        PlaneNameGotFocus,
        PlaneNameLostFocus,
        SelectGeometry,
        ReselectGeometry,
        RemoveGeometry,
        ListGotFocus,
        ListLostFocus,
        AlongAxis,
        Dynamic,
        Line,
        ThreePoints,
        Entities,
        Normal,
        List,
    }
}
