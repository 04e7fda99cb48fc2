// Stand-in for the host CAD program: its spline function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// IWireframeSplineAutomaticManager: EndConditions; the selection or action last asked for.
// IWireframeSplineBlendedManager: Entity1Parameters, Entity2Parameters, UseTrimOption, Trim, TrimOption.
// IWireframeSplineBlendedParameters: Magnitude, Direction; the selection last asked for.
// IWireframeSplineCurvesManager: Tolerance, Level, UseSharpCornerSmoothing, SharpCornerDetectionAngle, BlendDistance, ConversionAction; the selection last asked for.
// IWireframeSplineEditManager: TargetSplineName, DegreeOfCurve, DisplayCurvatureComb, CurvatureCombScale, ChordHeightTol, NumberOfTeeth, AlignEndTangents and its six enum options; the selection or action last asked for.
// IWireframeSplineEndConditions: EditEndConditions, StartEndpointCondition, EndEndpointCondition.
// IWireframeSplineEndpointCondition: IsDirection1, EnableIsDirection1, Angle, EndpointCondition; the action last asked for.
// IWireframeSplineManualManager: EndConditions; the action last asked for.
// IWireframeSplineModifyManager: Endpoint1, Endpoint2.
// IWireframeSplineSimplifyManager: Tolerance, DetectionAngle, OriginalSplineUsing.

public unsafe struct IWireframeSplineAutomaticManager
{
    public IObservableModel Model;
    public IWireframeSplineEndConditions EndConditions;
    public Selection LastSelection;

    public static IWireframeSplineAutomaticManager* Create()
    {
        IWireframeSplineAutomaticManager* self = (IWireframeSplineAutomaticManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineAutomaticManager));
        self->EndConditions.Enable();
        return self;
    }

    public static void Destroy(IWireframeSplineAutomaticManager* self)
    {
        self->EndConditions.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public void ReselectUserPoints()
    {
        Record(Selection.ReselectUserPoints);
    }

    public void RemoveAutoPoints()
    {
        Record(Selection.RemoveAutoPoints);
    }

    public void SelectAutoPoints()
    {
        Record(Selection.SelectAutoPoints);
    }

    public void UserPointsGotFocus()
    {
        Record(Selection.UserPointsGotFocus);
    }

    public void UserPointsLostFocus()
    {
        Record(Selection.UserPointsLostFocus);
    }

    public void AutoPointsGotFocus()
    {
        Record(Selection.AutoPointsGotFocus);
    }

    public void AutoPointsLostFocus()
    {
        Record(Selection.AutoPointsLostFocus);
    }

    private void Record(Selection selection)
    {
        LastSelection = selection;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectUserPoints,
        RemoveAutoPoints,
        SelectAutoPoints,
        UserPointsGotFocus,
        UserPointsLostFocus,
        AutoPointsGotFocus,
        AutoPointsLostFocus,
    }
}

public unsafe struct IWireframeSplineBlendedManager
{
    public IObservableModel Model;
    private IWireframeSplineBlendedParameters entity1Parameters;
    private IWireframeSplineBlendedParameters entity2Parameters;
    private IEditableBool useTrimOption;
    private IEditableBool trim;
    private IEditableEnum trimOption;

    public static IWireframeSplineBlendedManager* Create()
    {
        IWireframeSplineBlendedManager* self = (IWireframeSplineBlendedManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineBlendedManager));
        self->entity1Parameters.Enable();
        self->entity2Parameters.Enable();
        self->useTrimOption.SetIsEnabled(true);
        self->trim.SetIsEnabled(true);
        self->trimOption.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSplineBlendedManager* self)
    {
        self->entity1Parameters.ReleaseObservers();
        self->entity2Parameters.ReleaseObservers();
        self->useTrimOption.Model.ReleaseObservers();
        self->trim.Model.ReleaseObservers();
        self->trimOption.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IWireframeSplineBlendedParameters* GetEntity1Parameters()
    {
        fixed (IWireframeSplineBlendedParameters* value = &entity1Parameters)
        {
            return value;
        }
    }

    public IWireframeSplineBlendedParameters* GetEntity2Parameters()
    {
        fixed (IWireframeSplineBlendedParameters* value = &entity2Parameters)
        {
            return value;
        }
    }

    public IEditableBool* GetUseTrimOption()
    {
        fixed (IEditableBool* value = &useTrimOption)
        {
            return value;
        }
    }

    public IEditableBool* GetTrim()
    {
        fixed (IEditableBool* value = &trim)
        {
            return value;
        }
    }

    public IEditableEnum* GetTrimOption()
    {
        fixed (IEditableEnum* value = &trimOption)
        {
            return value;
        }
    }
}

// One entity's blend parameters, held by the blended spline manager.
public unsafe struct IWireframeSplineBlendedParameters
{
    public IObservableModel Model;
    private IEditableDouble magnitude;
    private IEditableEnum direction;
    public Selection LastSelection;

    public IEditableDouble* GetMagnitude()
    {
        fixed (IEditableDouble* value = &magnitude)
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

    public void ReselectEntity()
    {
        LastSelection = Selection.ReselectEntity;
        Model.NotifyChanged();
    }

    internal void Enable()
    {
        magnitude.SetIsEnabled(true);
        direction.SetIsEnabled(true);
    }

    internal void ReleaseObservers()
    {
        magnitude.Model.ReleaseObservers();
        direction.Model.ReleaseObservers();
        Model.ReleaseObservers();
    }

    public enum Selection
    {
        None,
        ReselectEntity,
    }
}

public unsafe struct IWireframeSplineCurvesManager
{
    public IObservableModel Model;
    private IEditableDouble tolerance;
    private IEditableInt level;
    private IEditableBool useSharpCornerSmoothing;
    private IEditableDouble sharpCornerDetectionAngle;
    private IEditableDouble blendDistance;
    private IEditableEnum conversionAction;
    public Selection LastSelection;

    public static IWireframeSplineCurvesManager* Create()
    {
        IWireframeSplineCurvesManager* self = (IWireframeSplineCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineCurvesManager));
        self->tolerance.SetIsEnabled(true);
        self->level.SetIsEnabled(true);
        self->useSharpCornerSmoothing.SetIsEnabled(true);
        self->sharpCornerDetectionAngle.SetIsEnabled(true);
        self->blendDistance.SetIsEnabled(true);
        self->conversionAction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSplineCurvesManager* self)
    {
        self->tolerance.Model.ReleaseObservers();
        self->level.Model.ReleaseObservers();
        self->useSharpCornerSmoothing.Model.ReleaseObservers();
        self->sharpCornerDetectionAngle.Model.ReleaseObservers();
        self->blendDistance.Model.ReleaseObservers();
        self->conversionAction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetTolerance()
    {
        fixed (IEditableDouble* value = &tolerance)
        {
            return value;
        }
    }

    public IEditableInt* GetLevel()
    {
        fixed (IEditableInt* value = &level)
        {
            return value;
        }
    }

    public IEditableBool* GetUseSharpCornerSmoothing()
    {
        fixed (IEditableBool* value = &useSharpCornerSmoothing)
        {
            return value;
        }
    }

    public IEditableDouble* GetSharpCornerDetectionAngle()
    {
        fixed (IEditableDouble* value = &sharpCornerDetectionAngle)
        {
            return value;
        }
    }

    public IEditableDouble* GetBlendDistance()
    {
        fixed (IEditableDouble* value = &blendDistance)
        {
            return value;
        }
    }

    public IEditableEnum* GetConversionAction()
    {
        fixed (IEditableEnum* value = &conversionAction)
        {
            return value;
        }
    }

    public void ReselectAllChains()
    {
        LastSelection = Selection.ReselectAllChains;
        Model.NotifyChanged();
    }

    public void SelectLevel()
    {
        LastSelection = Selection.SelectLevel;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectAllChains,
        SelectLevel,
    }
}

public unsafe struct IWireframeSplineEditManager
{
    public IObservableModel Model;
    private IEditableString targetSplineName;
    private IEditableInt degreeOfCurve;
    private IEditableBool displayCurvatureComb;
    private IEditableDouble curvatureCombScale;
    private IEditableDouble chordHeightTol;
    private IEditableInt numberOfTeeth;
    private IEditableBool alignEndTangents;
    private IEditableEnum originalSplinesAction;
    private IEditableEnum displayControlGeometryAs;
    private IEditableEnum modifyPointsBy;
    private IEditableEnum alignGnomonTo;
    private IEditableEnum spaceCurvatureCombTeethBy;
    private IEditableEnum tangenciesBy;
    public Selection LastSelection;

    public static IWireframeSplineEditManager* Create()
    {
        IWireframeSplineEditManager* self = (IWireframeSplineEditManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineEditManager));
        self->targetSplineName.SetIsEnabled(true);
        self->degreeOfCurve.SetIsEnabled(true);
        self->displayCurvatureComb.SetIsEnabled(true);
        self->curvatureCombScale.SetIsEnabled(true);
        self->chordHeightTol.SetIsEnabled(true);
        self->numberOfTeeth.SetIsEnabled(true);
        self->alignEndTangents.SetIsEnabled(true);
        self->originalSplinesAction.SetIsEnabled(true);
        self->displayControlGeometryAs.SetIsEnabled(true);
        self->modifyPointsBy.SetIsEnabled(true);
        self->alignGnomonTo.SetIsEnabled(true);
        self->spaceCurvatureCombTeethBy.SetIsEnabled(true);
        self->tangenciesBy.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSplineEditManager* self)
    {
        self->targetSplineName.Model.ReleaseObservers();
        self->targetSplineName.Release();
        self->degreeOfCurve.Model.ReleaseObservers();
        self->displayCurvatureComb.Model.ReleaseObservers();
        self->curvatureCombScale.Model.ReleaseObservers();
        self->chordHeightTol.Model.ReleaseObservers();
        self->numberOfTeeth.Model.ReleaseObservers();
        self->alignEndTangents.Model.ReleaseObservers();
        self->originalSplinesAction.Model.ReleaseObservers();
        self->displayControlGeometryAs.Model.ReleaseObservers();
        self->modifyPointsBy.Model.ReleaseObservers();
        self->alignGnomonTo.Model.ReleaseObservers();
        self->spaceCurvatureCombTeethBy.Model.ReleaseObservers();
        self->tangenciesBy.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetTargetSplineName()
    {
        fixed (IEditableString* value = &targetSplineName)
        {
            return value;
        }
    }

    public IEditableInt* GetDegreeOfCurve()
    {
        fixed (IEditableInt* value = &degreeOfCurve)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayCurvatureComb()
    {
        fixed (IEditableBool* value = &displayCurvatureComb)
        {
            return value;
        }
    }

    public IEditableDouble* GetCurvatureCombScale()
    {
        fixed (IEditableDouble* value = &curvatureCombScale)
        {
            return value;
        }
    }

    public IEditableDouble* GetChordHeightTol()
    {
        fixed (IEditableDouble* value = &chordHeightTol)
        {
            return value;
        }
    }

    public IEditableInt* GetNumberOfTeeth()
    {
        fixed (IEditableInt* value = &numberOfTeeth)
        {
            return value;
        }
    }

    public IEditableBool* GetAlignEndTangents()
    {
        fixed (IEditableBool* value = &alignEndTangents)
        {
            return value;
        }
    }

    public IEditableEnum* GetOriginalSplinesAction()
    {
        fixed (IEditableEnum* value = &originalSplinesAction)
        {
            return value;
        }
    }

    public IEditableEnum* GetDisplayControlGeometryAs()
    {
        fixed (IEditableEnum* value = &displayControlGeometryAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetModifyPointsBy()
    {
        fixed (IEditableEnum* value = &modifyPointsBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetAlignGnomonTo()
    {
        fixed (IEditableEnum* value = &alignGnomonTo)
        {
            return value;
        }
    }

    public IEditableEnum* GetSpaceCurvatureCombTeethBy()
    {
        fixed (IEditableEnum* value = &spaceCurvatureCombTeethBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetTangenciesBy()
    {
        fixed (IEditableEnum* value = &tangenciesBy)
        {
            return value;
        }
    }

    public void ReselectSplines()
    {
        LastSelection = Selection.ReselectSplines;
        Model.NotifyChanged();
    }

    public void Relax()
    {
        LastSelection = Selection.Relax;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectSplines,
        Relax,
    }
}

// One end of a spline, held by the manual and automatic spline managers.
public unsafe struct IWireframeSplineEndpointCondition
{
    public IObservableModel Model;
    private IEditableBool isDirection1;
    private IEditableBool enableIsDirection1;
    private IEditableDouble angle;
    private IEditableEnum endpointCondition;
    public Selection LastSelection;

    public IEditableBool* GetIsDirection1()
    {
        fixed (IEditableBool* value = &isDirection1)
        {
            return value;
        }
    }

    public IEditableBool* GetEnableIsDirection1()
    {
        fixed (IEditableBool* value = &enableIsDirection1)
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

    public IEditableEnum* GetEndpointCondition()
    {
        fixed (IEditableEnum* value = &endpointCondition)
        {
            return value;
        }
    }

    public void Flip()
    {
        LastSelection = Selection.Flip;
        Model.NotifyChanged();
    }

    public void Select()
    {
        LastSelection = Selection.Select;
        Model.NotifyChanged();
    }

    internal void Enable()
    {
        isDirection1.SetIsEnabled(true);
        enableIsDirection1.SetIsEnabled(true);
        angle.SetIsEnabled(true);
        endpointCondition.SetIsEnabled(true);
    }

    internal void ReleaseObservers()
    {
        isDirection1.Model.ReleaseObservers();
        enableIsDirection1.Model.ReleaseObservers();
        angle.Model.ReleaseObservers();
        endpointCondition.Model.ReleaseObservers();
        Model.ReleaseObservers();
    }

    public enum Selection
    {
        None,
        Flip,
        Select,
    }
}

public unsafe struct IWireframeSplineManualManager
{
    public IObservableModel Model;
    public IWireframeSplineEndConditions EndConditions;
    public Selection LastSelection;

    public static IWireframeSplineManualManager* Create()
    {
        IWireframeSplineManualManager* self = (IWireframeSplineManualManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineManualManager));
        self->EndConditions.Enable();
        return self;
    }

    public static void Destroy(IWireframeSplineManualManager* self)
    {
        self->EndConditions.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public void BackUpOnePoint()
    {
        LastSelection = Selection.BackUpOnePoint;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        BackUpOnePoint,
    }
}

public unsafe struct IWireframeSplineModifyManager
{
    public IObservableModel Model;
    private IEditableBool endpoint1;
    private IEditableBool endpoint2;

    public static IWireframeSplineModifyManager* Create()
    {
        IWireframeSplineModifyManager* self = (IWireframeSplineModifyManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineModifyManager));
        self->endpoint1.SetIsEnabled(true);
        self->endpoint2.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSplineModifyManager* self)
    {
        self->endpoint1.Model.ReleaseObservers();
        self->endpoint2.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetEndpoint1()
    {
        fixed (IEditableBool* value = &endpoint1)
        {
            return value;
        }
    }

    public IEditableBool* GetEndpoint2()
    {
        fixed (IEditableBool* value = &endpoint2)
        {
            return value;
        }
    }
}

public unsafe struct IWireframeSplineSimplifyManager
{
    public IObservableModel Model;
    private IEditableDouble tolerance;
    private IEditableDouble detectionAngle;
    private IEditableEnum originalSplineUsing;

    public static IWireframeSplineSimplifyManager* Create()
    {
        IWireframeSplineSimplifyManager* self = (IWireframeSplineSimplifyManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSplineSimplifyManager));
        self->tolerance.SetIsEnabled(true);
        self->detectionAngle.SetIsEnabled(true);
        self->originalSplineUsing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSplineSimplifyManager* self)
    {
        self->tolerance.Model.ReleaseObservers();
        self->detectionAngle.Model.ReleaseObservers();
        self->originalSplineUsing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetTolerance()
    {
        fixed (IEditableDouble* value = &tolerance)
        {
            return value;
        }
    }

    public IEditableDouble* GetDetectionAngle()
    {
        fixed (IEditableDouble* value = &detectionAngle)
        {
            return value;
        }
    }

    public IEditableEnum* GetOriginalSplineUsing()
    {
        fixed (IEditableEnum* value = &originalSplineUsing)
        {
            return value;
        }
    }
}

// The end conditions the manual and automatic spline managers both hold: whether they are
// edited, and the start and end conditions.
public unsafe struct IWireframeSplineEndConditions
{
    private IEditableBool editEndConditions;
    private IWireframeSplineEndpointCondition start;
    private IWireframeSplineEndpointCondition end;

    public IEditableBool* GetEditEndConditions()
    {
        fixed (IEditableBool* value = &editEndConditions)
        {
            return value;
        }
    }

    public IWireframeSplineEndpointCondition* GetStartEndpointCondition()
    {
        fixed (IWireframeSplineEndpointCondition* value = &start)
        {
            return value;
        }
    }

    public IWireframeSplineEndpointCondition* GetEndEndpointCondition()
    {
        fixed (IWireframeSplineEndpointCondition* value = &end)
        {
            return value;
        }
    }

    internal void Enable()
    {
        editEndConditions.SetIsEnabled(true);
        start.Enable();
        end.Enable();
    }

    internal void ReleaseObservers()
    {
        editEndConditions.Model.ReleaseObservers();
        start.ReleaseObservers();
        end.ReleaseObservers();
    }
}
