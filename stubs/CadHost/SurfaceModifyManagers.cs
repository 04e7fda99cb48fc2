// Stand-in for the host CAD program: its surface function managers, untrim to power surface.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

// The parameters of one surface of a blend; each blend manager holds one a surface.
public unsafe struct ISurfaceBlendSplineParameters
{
    public IObservableModel Model;
    private IEditableDouble magnitudeStart;
    private IEditableDouble magnitudeEnd;
    private IEditableEnum direction;

    public void Enable()
    {
        magnitudeStart.SetIsEnabled(true);
        magnitudeEnd.SetIsEnabled(true);
        direction.SetIsEnabled(true);
    }

    public void Release()
    {
        magnitudeStart.Model.ReleaseObservers();
        magnitudeEnd.Model.ReleaseObservers();
        direction.Model.ReleaseObservers();
        Model.ReleaseObservers();
    }

    public IEditableDouble* GetMagnitudeStart()
    {
        fixed (IEditableDouble* value = &magnitudeStart)
        {
            return value;
        }
    }

    public IEditableDouble* GetMagnitudeEnd()
    {
        fixed (IEditableDouble* value = &magnitudeEnd)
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
}

public unsafe struct ISurfaceBlendThreeFilletsManager
{
    public IObservableModel Model;
    private IEditableBool trimSurfaces;
    private IEditableBool keepCurves;
    private IEditableGeometryType geometryType;
    public Selection LastSelection;

    public static ISurfaceBlendThreeFilletsManager* Create()
    {
        ISurfaceBlendThreeFilletsManager* self = (ISurfaceBlendThreeFilletsManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendThreeFilletsManager));
        self->trimSurfaces.SetIsEnabled(true);
        self->keepCurves.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceBlendThreeFilletsManager* self)
    {
        self->trimSurfaces.Model.ReleaseObservers();
        self->keepCurves.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTrimSurfaces()
    {
        fixed (IEditableBool* value = &trimSurfaces)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepCurves()
    {
        fixed (IEditableBool* value = &keepCurves)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

    public void Reselect()
    {
        LastSelection = Selection.Reselect;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Reselect,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceBlendThreeSurfacesManager
{
    public IObservableModel Model;
    private IEditableBool trimSurfaces;
    private IEditableBool keepCurves;
    private IEditableGeometryType geometryType;
    private ISurfaceBlendSplineParameters surface1Parameters;
    private ISurfaceBlendSplineParameters surface2Parameters;
    private ISurfaceBlendSplineParameters surface3Parameters;
    public Selection LastSelection;

    public static ISurfaceBlendThreeSurfacesManager* Create()
    {
        ISurfaceBlendThreeSurfacesManager* self = (ISurfaceBlendThreeSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendThreeSurfacesManager));
        self->trimSurfaces.SetIsEnabled(true);
        self->keepCurves.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->surface1Parameters.Enable();
        self->surface2Parameters.Enable();
        self->surface3Parameters.Enable();
        return self;
    }

    public static void Destroy(ISurfaceBlendThreeSurfacesManager* self)
    {
        self->trimSurfaces.Model.ReleaseObservers();
        self->keepCurves.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->surface1Parameters.Release();
        self->surface2Parameters.Release();
        self->surface3Parameters.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTrimSurfaces()
    {
        fixed (IEditableBool* value = &trimSurfaces)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepCurves()
    {
        fixed (IEditableBool* value = &keepCurves)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

    public ISurfaceBlendSplineParameters* GetSurface1Parameters()
    {
        fixed (ISurfaceBlendSplineParameters* value = &surface1Parameters)
        {
            return value;
        }
    }

    public ISurfaceBlendSplineParameters* GetSurface2Parameters()
    {
        fixed (ISurfaceBlendSplineParameters* value = &surface2Parameters)
        {
            return value;
        }
    }

    public ISurfaceBlendSplineParameters* GetSurface3Parameters()
    {
        fixed (ISurfaceBlendSplineParameters* value = &surface3Parameters)
        {
            return value;
        }
    }

    public void ReselectSurface1()
    {
        LastSelection = Selection.ReselectSurface1;
        Model.NotifyChanged();
    }

    public void ReselectSurface2()
    {
        LastSelection = Selection.ReselectSurface2;
        Model.NotifyChanged();
    }

    public void ReselectSurface3()
    {
        LastSelection = Selection.ReselectSurface3;
        Model.NotifyChanged();
    }

    public void ModifyEndpoints()
    {
        LastSelection = Selection.ModifyEndpoints;
        Model.NotifyChanged();
    }

    public void TwistEndpoints()
    {
        LastSelection = Selection.TwistEndpoints;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectSurface1,
        ReselectSurface2,
        ReselectSurface3,
        ModifyEndpoints,
        TwistEndpoints,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceBlendTwoSurfacesManager
{
    public IObservableModel Model;
    private IEditableBool trimSurfaces;
    private IEditableBool keepCurves;
    private IEditableGeometryType geometryType;
    private IEditableEnum trimOption;
    private IEditableEnum keepOption;
    private ISurfaceBlendSplineParameters surface1Parameters;
    private ISurfaceBlendSplineParameters surface2Parameters;
    public Selection LastSelection;

    public static ISurfaceBlendTwoSurfacesManager* Create()
    {
        ISurfaceBlendTwoSurfacesManager* self = (ISurfaceBlendTwoSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceBlendTwoSurfacesManager));
        self->trimSurfaces.SetIsEnabled(true);
        self->keepCurves.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->trimOption.SetIsEnabled(true);
        self->keepOption.SetIsEnabled(true);
        self->surface1Parameters.Enable();
        self->surface2Parameters.Enable();
        return self;
    }

    public static void Destroy(ISurfaceBlendTwoSurfacesManager* self)
    {
        self->trimSurfaces.Model.ReleaseObservers();
        self->keepCurves.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->trimOption.Model.ReleaseObservers();
        self->keepOption.Model.ReleaseObservers();
        self->surface1Parameters.Release();
        self->surface2Parameters.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTrimSurfaces()
    {
        fixed (IEditableBool* value = &trimSurfaces)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepCurves()
    {
        fixed (IEditableBool* value = &keepCurves)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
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

    public IEditableEnum* GetKeepOption()
    {
        fixed (IEditableEnum* value = &keepOption)
        {
            return value;
        }
    }

    public ISurfaceBlendSplineParameters* GetSurface1Parameters()
    {
        fixed (ISurfaceBlendSplineParameters* value = &surface1Parameters)
        {
            return value;
        }
    }

    public ISurfaceBlendSplineParameters* GetSurface2Parameters()
    {
        fixed (ISurfaceBlendSplineParameters* value = &surface2Parameters)
        {
            return value;
        }
    }

    public void ReselectSurface1()
    {
        LastSelection = Selection.ReselectSurface1;
        Model.NotifyChanged();
    }

    public void ReselectSurface2()
    {
        LastSelection = Selection.ReselectSurface2;
        Model.NotifyChanged();
    }

    public void ModifyEndpoints()
    {
        LastSelection = Selection.ModifyEndpoints;
        Model.NotifyChanged();
    }

    public void TwistEndpoints()
    {
        LastSelection = Selection.TwistEndpoints;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectSurface1,
        ReselectSurface2,
        ModifyEndpoints,
        TwistEndpoints,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceDraftManager
{
    public IObservableModel Model;
    private IEditableDouble length;
    private IEditableDouble runningLength;
    private IEditableDouble angle;
    private IEditableBool splitDraft;
    private IEditableDraftDirection draftDirection;
    private IEditableGeometryType geometryType;
    private IEditableDraftMethod draftMethod;
    public Selection LastSelection;

    public static ISurfaceDraftManager* Create()
    {
        ISurfaceDraftManager* self = (ISurfaceDraftManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceDraftManager));
        self->length.SetIsEnabled(true);
        self->runningLength.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->splitDraft.SetIsEnabled(true);
        self->draftDirection.Value.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->draftMethod.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceDraftManager* self)
    {
        self->length.Model.ReleaseObservers();
        self->runningLength.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->splitDraft.Model.ReleaseObservers();
        self->draftDirection.Value.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->draftMethod.Value.Model.ReleaseObservers();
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

    public IEditableDouble* GetRunningLength()
    {
        fixed (IEditableDouble* value = &runningLength)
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

    public IEditableBool* GetSplitDraft()
    {
        fixed (IEditableBool* value = &splitDraft)
        {
            return value;
        }
    }

    public IEditableDraftDirection* GetDraftDirection()
    {
        fixed (IEditableDraftDirection* value = &draftDirection)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

    public IEditableDraftMethod* GetDraftMethod()
    {
        fixed (IEditableDraftMethod* value = &draftMethod)
        {
            return value;
        }
    }

    public void SelectChains()
    {
        LastSelection = Selection.SelectChains;
        Model.NotifyChanged();
    }

    public void ReselectChains()
    {
        LastSelection = Selection.ReselectChains;
        Model.NotifyChanged();
    }

    public void RemoveChains()
    {
        LastSelection = Selection.RemoveChains;
        Model.NotifyChanged();
    }

    public void ListGotFocus()
    {
        LastSelection = Selection.ListGotFocus;
        Model.NotifyChanged();
    }

    public void ListLostFocus()
    {
        LastSelection = Selection.ListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectChains,
        ReselectChains,
        RemoveChains,
        ListGotFocus,
        ListLostFocus,
    }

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

// The flowline display the UV managers and the surface edit manager share; each holds one as its
// Flowlines.
public unsafe struct SurfaceFlowlineOptions
{
    private IEditableBool displayUFlowlines;
    private IEditableBool displayVFlowlines;
    private IEditableInt uFlowlines;
    private IEditableInt vFlowlines;

    public void Enable()
    {
        displayUFlowlines.SetIsEnabled(true);
        displayVFlowlines.SetIsEnabled(true);
        uFlowlines.SetIsEnabled(true);
        vFlowlines.SetIsEnabled(true);
    }

    public void Release()
    {
        displayUFlowlines.Model.ReleaseObservers();
        displayVFlowlines.Model.ReleaseObservers();
        uFlowlines.Model.ReleaseObservers();
        vFlowlines.Model.ReleaseObservers();
    }

    public IEditableBool* GetDisplayUFlowlines()
    {
        fixed (IEditableBool* value = &displayUFlowlines)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayVFlowlines()
    {
        fixed (IEditableBool* value = &displayVFlowlines)
        {
            return value;
        }
    }

    public IEditableInt* GetUFlowlines()
    {
        fixed (IEditableInt* value = &uFlowlines)
        {
            return value;
        }
    }

    public IEditableInt* GetVFlowlines()
    {
        fixed (IEditableInt* value = &vFlowlines)
        {
            return value;
        }
    }
}

public unsafe struct ISurfaceEditManager
{
    public IObservableModel Model;
    public SurfaceFlowlineOptions Flowlines;
    private IEditableString targetSurfaceName;
    private IEditableBool lockTangents;
    private IEditableInt degreeInU;
    private IEditableInt degreeInV;
    private IEditableBool displayUCurvatureComb;
    private IEditableBool displayVCurvatureComb;
    private IEditableDouble curvatureCombScale;
    private IEditableDouble chordHeightTol;
    private IEditableInt numberOfTeeth;
    private IEditableEnum createResultBy;
    private IEditableEnum displayControlGeometryAs;
    private IEditableEnum modifyPointsBy;
    private IEditableEnum alignGnomonTo;
    private IEditableEnum spaceCurvatureCombTeethBy;
    public Selection LastSelection;

    public static ISurfaceEditManager* Create()
    {
        ISurfaceEditManager* self = (ISurfaceEditManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceEditManager));
        self->targetSurfaceName.SetIsEnabled(true);
        self->lockTangents.SetIsEnabled(true);
        self->degreeInU.SetIsEnabled(true);
        self->degreeInV.SetIsEnabled(true);
        self->displayUCurvatureComb.SetIsEnabled(true);
        self->displayVCurvatureComb.SetIsEnabled(true);
        self->curvatureCombScale.SetIsEnabled(true);
        self->chordHeightTol.SetIsEnabled(true);
        self->numberOfTeeth.SetIsEnabled(true);
        self->createResultBy.SetIsEnabled(true);
        self->displayControlGeometryAs.SetIsEnabled(true);
        self->modifyPointsBy.SetIsEnabled(true);
        self->alignGnomonTo.SetIsEnabled(true);
        self->spaceCurvatureCombTeethBy.SetIsEnabled(true);
        self->Flowlines.Enable();
        return self;
    }

    public static void Destroy(ISurfaceEditManager* self)
    {
        self->targetSurfaceName.Release();
        self->targetSurfaceName.Model.ReleaseObservers();
        self->lockTangents.Model.ReleaseObservers();
        self->degreeInU.Model.ReleaseObservers();
        self->degreeInV.Model.ReleaseObservers();
        self->displayUCurvatureComb.Model.ReleaseObservers();
        self->displayVCurvatureComb.Model.ReleaseObservers();
        self->curvatureCombScale.Model.ReleaseObservers();
        self->chordHeightTol.Model.ReleaseObservers();
        self->numberOfTeeth.Model.ReleaseObservers();
        self->createResultBy.Model.ReleaseObservers();
        self->displayControlGeometryAs.Model.ReleaseObservers();
        self->modifyPointsBy.Model.ReleaseObservers();
        self->alignGnomonTo.Model.ReleaseObservers();
        self->spaceCurvatureCombTeethBy.Model.ReleaseObservers();
        self->Flowlines.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetTargetSurfaceName()
    {
        fixed (IEditableString* value = &targetSurfaceName)
        {
            return value;
        }
    }

    public IEditableBool* GetLockTangents()
    {
        fixed (IEditableBool* value = &lockTangents)
        {
            return value;
        }
    }

    public IEditableInt* GetDegreeInU()
    {
        fixed (IEditableInt* value = &degreeInU)
        {
            return value;
        }
    }

    public IEditableInt* GetDegreeInV()
    {
        fixed (IEditableInt* value = &degreeInV)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayUCurvatureComb()
    {
        fixed (IEditableBool* value = &displayUCurvatureComb)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayVCurvatureComb()
    {
        fixed (IEditableBool* value = &displayVCurvatureComb)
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

    public IEditableEnum* GetCreateResultBy()
    {
        fixed (IEditableEnum* value = &createResultBy)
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

    public void ReselectSurface()
    {
        LastSelection = Selection.ReselectSurface;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectSurface,
    }
}

public unsafe struct ISurfaceEditUVManager
{
    public IObservableModel Model;
    public SurfaceFlowlineOptions Flowlines;
    public Selection LastSelection;

    public static ISurfaceEditUVManager* Create()
    {
        ISurfaceEditUVManager* self = (ISurfaceEditUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceEditUVManager));
        self->Flowlines.Enable();
        return self;
    }

    public static void Destroy(ISurfaceEditUVManager* self)
    {
        self->Flowlines.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public void AddSurface()
    {
        LastSelection = Selection.AddSurface;
        Model.NotifyChanged();
    }

    public void RemoveSurface()
    {
        LastSelection = Selection.RemoveSurface;
        Model.NotifyChanged();
    }

    public void ReselectAll()
    {
        LastSelection = Selection.ReselectAll;
        Model.NotifyChanged();
    }

    public void TargetsListGotFocus()
    {
        LastSelection = Selection.TargetsListGotFocus;
        Model.NotifyChanged();
    }

    public void TargetsListLostFocus()
    {
        LastSelection = Selection.TargetsListLostFocus;
        Model.NotifyChanged();
    }

    public void SwitchUV()
    {
        LastSelection = Selection.SwitchUV;
        Model.NotifyChanged();
    }

    public void ReverseU()
    {
        LastSelection = Selection.ReverseU;
        Model.NotifyChanged();
    }

    public void ReverseV()
    {
        LastSelection = Selection.ReverseV;
        Model.NotifyChanged();
    }

    public void PropagateFlow()
    {
        LastSelection = Selection.PropagateFlow;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        AddSurface,
        RemoveSurface,
        ReselectAll,
        TargetsListGotFocus,
        TargetsListLostFocus,
        SwitchUV,
        ReverseU,
        ReverseV,
        PropagateFlow,
    }
}

public unsafe struct ISurfaceExtrudeManager
{
    public IObservableModel Model;
    private IEditableDouble height;
    private IEditableDouble scale;
    private IEditableDouble rotationAngle;
    private IEditableDouble offsetDistance;
    private IEditableDouble draftAngle;
    private IEditableBool useAxisDirection;
    private IEditableGeometryType geometryType;
    private IEditableEnum extrudeAxisDirection;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static ISurfaceExtrudeManager* Create()
    {
        ISurfaceExtrudeManager* self = (ISurfaceExtrudeManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceExtrudeManager));
        self->height.SetIsEnabled(true);
        self->scale.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->offsetDistance.SetIsEnabled(true);
        self->draftAngle.SetIsEnabled(true);
        self->useAxisDirection.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->extrudeAxisDirection.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceExtrudeManager* self)
    {
        self->height.Model.ReleaseObservers();
        self->scale.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->offsetDistance.Model.ReleaseObservers();
        self->draftAngle.Model.ReleaseObservers();
        self->useAxisDirection.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->extrudeAxisDirection.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetHeight()
    {
        fixed (IEditableDouble* value = &height)
        {
            return value;
        }
    }

    public IEditableDouble* GetScale()
    {
        fixed (IEditableDouble* value = &scale)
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

    public IEditableDouble* GetOffsetDistance()
    {
        fixed (IEditableDouble* value = &offsetDistance)
        {
            return value;
        }
    }

    public IEditableDouble* GetDraftAngle()
    {
        fixed (IEditableDouble* value = &draftAngle)
        {
            return value;
        }
    }

    public IEditableBool* GetUseAxisDirection()
    {
        fixed (IEditableBool* value = &useAxisDirection)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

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

    public void ReselectChains()
    {
        LastSelection = Selection.ReselectChains;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void SelectVector()
    {
        LastSelection = Selection.SelectVector;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectChains,
        ReselectBasePoint,
        SelectVector,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

// The options the three fillet managers share; each holds one as its Options.
public unsafe struct SurfaceFilletOptions
{
    private IEditableDouble radius;
    private IEditableString maxRadius;
    private IEditableBool trimSurface;
    private IEditableBool joinResults;
    private IEditableDouble joinTolerance;
    private IEditableBool autoPreview;
    private IEditableBool createFillet;
    private IEditableBool createCenter;
    private IEditableBool createRails;
    private IEditableBool findMultiples;
    private IEditableBool rollOverEdges;
    private IEditableBool createChamfer;

    public void Enable()
    {
        radius.SetIsEnabled(true);
        maxRadius.SetIsEnabled(true);
        trimSurface.SetIsEnabled(true);
        joinResults.SetIsEnabled(true);
        joinTolerance.SetIsEnabled(true);
        autoPreview.SetIsEnabled(true);
        createFillet.SetIsEnabled(true);
        createCenter.SetIsEnabled(true);
        createRails.SetIsEnabled(true);
        findMultiples.SetIsEnabled(true);
        rollOverEdges.SetIsEnabled(true);
        createChamfer.SetIsEnabled(true);
    }

    public void Release()
    {
        radius.Model.ReleaseObservers();
        maxRadius.Release();
        maxRadius.Model.ReleaseObservers();
        trimSurface.Model.ReleaseObservers();
        joinResults.Model.ReleaseObservers();
        joinTolerance.Model.ReleaseObservers();
        autoPreview.Model.ReleaseObservers();
        createFillet.Model.ReleaseObservers();
        createCenter.Model.ReleaseObservers();
        createRails.Model.ReleaseObservers();
        findMultiples.Model.ReleaseObservers();
        rollOverEdges.Model.ReleaseObservers();
        createChamfer.Model.ReleaseObservers();
    }

    public IEditableDouble* GetRadius()
    {
        fixed (IEditableDouble* value = &radius)
        {
            return value;
        }
    }

    public IEditableString* GetMaxRadius()
    {
        fixed (IEditableString* value = &maxRadius)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimSurface()
    {
        fixed (IEditableBool* value = &trimSurface)
        {
            return value;
        }
    }

    public IEditableBool* GetJoinResults()
    {
        fixed (IEditableBool* value = &joinResults)
        {
            return value;
        }
    }

    public IEditableDouble* GetJoinTolerance()
    {
        fixed (IEditableDouble* value = &joinTolerance)
        {
            return value;
        }
    }

    public IEditableBool* GetAutoPreview()
    {
        fixed (IEditableBool* value = &autoPreview)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateFillet()
    {
        fixed (IEditableBool* value = &createFillet)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateCenter()
    {
        fixed (IEditableBool* value = &createCenter)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateRails()
    {
        fixed (IEditableBool* value = &createRails)
        {
            return value;
        }
    }

    public IEditableBool* GetFindMultiples()
    {
        fixed (IEditableBool* value = &findMultiples)
        {
            return value;
        }
    }

    public IEditableBool* GetRollOverEdges()
    {
        fixed (IEditableBool* value = &rollOverEdges)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateChamfer()
    {
        fixed (IEditableBool* value = &createChamfer)
        {
            return value;
        }
    }
}

public unsafe struct ISurfaceFilletToCurvesManager
{
    public IObservableModel Model;
    public SurfaceFilletOptions Options;
    private IEditableDirectionMethod directionMethod;
    private IEditableOriginalSurfaceMethod originalSurfaceMethod;
    private IEditableBool extendSurfaces;
    public Selection LastSelection;

    public static ISurfaceFilletToCurvesManager* Create()
    {
        ISurfaceFilletToCurvesManager* self = (ISurfaceFilletToCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToCurvesManager));
        self->directionMethod.Value.SetIsEnabled(true);
        self->originalSurfaceMethod.Value.SetIsEnabled(true);
        self->extendSurfaces.SetIsEnabled(true);
        self->Options.Enable();
        return self;
    }

    public static void Destroy(ISurfaceFilletToCurvesManager* self)
    {
        self->directionMethod.Value.Model.ReleaseObservers();
        self->originalSurfaceMethod.Value.Model.ReleaseObservers();
        self->extendSurfaces.Model.ReleaseObservers();
        self->Options.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDirectionMethod* GetDirectionMethod()
    {
        fixed (IEditableDirectionMethod* value = &directionMethod)
        {
            return value;
        }
    }

    public IEditableOriginalSurfaceMethod* GetOriginalSurfaceMethod()
    {
        fixed (IEditableOriginalSurfaceMethod* value = &originalSurfaceMethod)
        {
            return value;
        }
    }

    public IEditableBool* GetExtendSurfaces()
    {
        fixed (IEditableBool* value = &extendSurfaces)
        {
            return value;
        }
    }

    public void RemoveSurfaces()
    {
        LastSelection = Selection.RemoveSurfaces;
        Model.NotifyChanged();
    }

    public void SelectSurfaces()
    {
        LastSelection = Selection.SelectSurfaces;
        Model.NotifyChanged();
    }

    public void ReselectSurfaces()
    {
        LastSelection = Selection.ReselectSurfaces;
        Model.NotifyChanged();
    }

    public void RemoveChains()
    {
        LastSelection = Selection.RemoveChains;
        Model.NotifyChanged();
    }

    public void SelectChains()
    {
        LastSelection = Selection.SelectChains;
        Model.NotifyChanged();
    }

    public void ReselectChains()
    {
        LastSelection = Selection.ReselectChains;
        Model.NotifyChanged();
    }

    public void AnalyzeRadius()
    {
        LastSelection = Selection.AnalyzeRadius;
        Model.NotifyChanged();
    }

    public void Preview()
    {
        LastSelection = Selection.Preview;
        Model.NotifyChanged();
    }

    public void ListGotFocus()
    {
        LastSelection = Selection.ListGotFocus;
        Model.NotifyChanged();
    }

    public void ListLostFocus()
    {
        LastSelection = Selection.ListLostFocus;
        Model.NotifyChanged();
    }

    public void ChainListGotFocus()
    {
        LastSelection = Selection.ChainListGotFocus;
        Model.NotifyChanged();
    }

    public void ChainListLostFocus()
    {
        LastSelection = Selection.ChainListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RemoveSurfaces,
        SelectSurfaces,
        ReselectSurfaces,
        RemoveChains,
        SelectChains,
        ReselectChains,
        AnalyzeRadius,
        Preview,
        ListGotFocus,
        ListLostFocus,
        ChainListGotFocus,
        ChainListLostFocus,
    }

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
    public SurfaceFilletOptions Options;
    private IEditableDirectionMethod directionMethod;
    private IEditableBool createVariableFillet;
    private IEditableDouble defaultRadius;
    private IEditableOriginalSurfaceMethod originalSurfaceMethod;
    private IEditableBool deleteUntrimmedSurfaces;
    public Selection LastSelection;

    public static ISurfaceFilletToPlaneManager* Create()
    {
        ISurfaceFilletToPlaneManager* self = (ISurfaceFilletToPlaneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToPlaneManager));
        self->directionMethod.Value.SetIsEnabled(true);
        self->createVariableFillet.SetIsEnabled(true);
        self->defaultRadius.SetIsEnabled(true);
        self->originalSurfaceMethod.Value.SetIsEnabled(true);
        self->deleteUntrimmedSurfaces.SetIsEnabled(true);
        self->Options.Enable();
        return self;
    }

    public static void Destroy(ISurfaceFilletToPlaneManager* self)
    {
        self->directionMethod.Value.Model.ReleaseObservers();
        self->createVariableFillet.Model.ReleaseObservers();
        self->defaultRadius.Model.ReleaseObservers();
        self->originalSurfaceMethod.Value.Model.ReleaseObservers();
        self->deleteUntrimmedSurfaces.Model.ReleaseObservers();
        self->Options.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDirectionMethod* GetDirectionMethod()
    {
        fixed (IEditableDirectionMethod* value = &directionMethod)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateVariableFillet()
    {
        fixed (IEditableBool* value = &createVariableFillet)
        {
            return value;
        }
    }

    public IEditableDouble* GetDefaultRadius()
    {
        fixed (IEditableDouble* value = &defaultRadius)
        {
            return value;
        }
    }

    public IEditableOriginalSurfaceMethod* GetOriginalSurfaceMethod()
    {
        fixed (IEditableOriginalSurfaceMethod* value = &originalSurfaceMethod)
        {
            return value;
        }
    }

    public IEditableBool* GetDeleteUntrimmedSurfaces()
    {
        fixed (IEditableBool* value = &deleteUntrimmedSurfaces)
        {
            return value;
        }
    }

    public void RemoveSurfaces()
    {
        LastSelection = Selection.RemoveSurfaces;
        Model.NotifyChanged();
    }

    public void SelectSurfaces()
    {
        LastSelection = Selection.SelectSurfaces;
        Model.NotifyChanged();
    }

    public void ReselectSurfaces()
    {
        LastSelection = Selection.ReselectSurfaces;
        Model.NotifyChanged();
    }

    public void ModifyNormals()
    {
        LastSelection = Selection.ModifyNormals;
        Model.NotifyChanged();
    }

    public void AnalyzeRadius()
    {
        LastSelection = Selection.AnalyzeRadius;
        Model.NotifyChanged();
    }

    public void Midpoint()
    {
        LastSelection = Selection.Midpoint;
        Model.NotifyChanged();
    }

    public void Dynamic()
    {
        LastSelection = Selection.Dynamic;
        Model.NotifyChanged();
    }

    public void Modify()
    {
        LastSelection = Selection.Modify;
        Model.NotifyChanged();
    }

    public void RemoveVertex()
    {
        LastSelection = Selection.RemoveVertex;
        Model.NotifyChanged();
    }

    public void Cycle()
    {
        LastSelection = Selection.Cycle;
        Model.NotifyChanged();
    }

    public void Preview()
    {
        LastSelection = Selection.Preview;
        Model.NotifyChanged();
    }

    public void ListGotFocus()
    {
        LastSelection = Selection.ListGotFocus;
        Model.NotifyChanged();
    }

    public void ListLostFocus()
    {
        LastSelection = Selection.ListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RemoveSurfaces,
        SelectSurfaces,
        ReselectSurfaces,
        ModifyNormals,
        AnalyzeRadius,
        Midpoint,
        Dynamic,
        Modify,
        RemoveVertex,
        Cycle,
        Preview,
        ListGotFocus,
        ListLostFocus,
    }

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
    public SurfaceFilletOptions Options;
    private IEditableBool createVariableFillet;
    private IEditableDouble defaultRadius;
    private IEditableOriginalSurfaceMethod originalSurfaceMethod;
    private IEditableTrimSurfacesMethod trimSurfacesMethod;
    private IEditableBool filletBothSides;
    private IEditableBool extendSurfaces;
    public Selection LastSelection;

    public static ISurfaceFilletToSurfacesManager* Create()
    {
        ISurfaceFilletToSurfacesManager* self = (ISurfaceFilletToSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFilletToSurfacesManager));
        self->createVariableFillet.SetIsEnabled(true);
        self->defaultRadius.SetIsEnabled(true);
        self->originalSurfaceMethod.Value.SetIsEnabled(true);
        self->trimSurfacesMethod.Value.SetIsEnabled(true);
        self->filletBothSides.SetIsEnabled(true);
        self->extendSurfaces.SetIsEnabled(true);
        self->Options.Enable();
        return self;
    }

    public static void Destroy(ISurfaceFilletToSurfacesManager* self)
    {
        self->createVariableFillet.Model.ReleaseObservers();
        self->defaultRadius.Model.ReleaseObservers();
        self->originalSurfaceMethod.Value.Model.ReleaseObservers();
        self->trimSurfacesMethod.Value.Model.ReleaseObservers();
        self->filletBothSides.Model.ReleaseObservers();
        self->extendSurfaces.Model.ReleaseObservers();
        self->Options.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetCreateVariableFillet()
    {
        fixed (IEditableBool* value = &createVariableFillet)
        {
            return value;
        }
    }

    public IEditableDouble* GetDefaultRadius()
    {
        fixed (IEditableDouble* value = &defaultRadius)
        {
            return value;
        }
    }

    public IEditableOriginalSurfaceMethod* GetOriginalSurfaceMethod()
    {
        fixed (IEditableOriginalSurfaceMethod* value = &originalSurfaceMethod)
        {
            return value;
        }
    }

    public IEditableTrimSurfacesMethod* GetTrimSurfacesMethod()
    {
        fixed (IEditableTrimSurfacesMethod* value = &trimSurfacesMethod)
        {
            return value;
        }
    }

    public IEditableBool* GetFilletBothSides()
    {
        fixed (IEditableBool* value = &filletBothSides)
        {
            return value;
        }
    }

    public IEditableBool* GetExtendSurfaces()
    {
        fixed (IEditableBool* value = &extendSurfaces)
        {
            return value;
        }
    }

    public void RemoveSurfaces1()
    {
        LastSelection = Selection.RemoveSurfaces1;
        Model.NotifyChanged();
    }

    public void SelectSurfaces1()
    {
        LastSelection = Selection.SelectSurfaces1;
        Model.NotifyChanged();
    }

    public void ReselectSurfaces1()
    {
        LastSelection = Selection.ReselectSurfaces1;
        Model.NotifyChanged();
    }

    public void RemoveSurfaces2()
    {
        LastSelection = Selection.RemoveSurfaces2;
        Model.NotifyChanged();
    }

    public void SelectSurfaces2()
    {
        LastSelection = Selection.SelectSurfaces2;
        Model.NotifyChanged();
    }

    public void ReselectSurfaces2()
    {
        LastSelection = Selection.ReselectSurfaces2;
        Model.NotifyChanged();
    }

    public void ModifyNormals()
    {
        LastSelection = Selection.ModifyNormals;
        Model.NotifyChanged();
    }

    public void AnalyzeRadius()
    {
        LastSelection = Selection.AnalyzeRadius;
        Model.NotifyChanged();
    }

    public void Midpoint()
    {
        LastSelection = Selection.Midpoint;
        Model.NotifyChanged();
    }

    public void Dynamic()
    {
        LastSelection = Selection.Dynamic;
        Model.NotifyChanged();
    }

    public void Modify()
    {
        LastSelection = Selection.Modify;
        Model.NotifyChanged();
    }

    public void RemoveVertex()
    {
        LastSelection = Selection.RemoveVertex;
        Model.NotifyChanged();
    }

    public void Cycle()
    {
        LastSelection = Selection.Cycle;
        Model.NotifyChanged();
    }

    public void Preview()
    {
        LastSelection = Selection.Preview;
        Model.NotifyChanged();
    }

    public void List1GotFocus()
    {
        LastSelection = Selection.List1GotFocus;
        Model.NotifyChanged();
    }

    public void List1LostFocus()
    {
        LastSelection = Selection.List1LostFocus;
        Model.NotifyChanged();
    }

    public void List2GotFocus()
    {
        LastSelection = Selection.List2GotFocus;
        Model.NotifyChanged();
    }

    public void List2LostFocus()
    {
        LastSelection = Selection.List2LostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RemoveSurfaces1,
        SelectSurfaces1,
        ReselectSurfaces1,
        RemoveSurfaces2,
        SelectSurfaces2,
        ReselectSurfaces2,
        ModifyNormals,
        AnalyzeRadius,
        Midpoint,
        Dynamic,
        Modify,
        RemoveVertex,
        Cycle,
        Preview,
        List1GotFocus,
        List1LostFocus,
        List2GotFocus,
        List2LostFocus,
    }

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
    public SurfaceFlowlineOptions Flowlines;
    private IEditableBool trimTargetSurfaces;
    private IEditableDouble maximumDeviationTolerance;
    private IEditableDouble largestDeviationFound;
    private IEditableDouble averageDeviationFound;
    private IEditableGeometryType geometryType;
    private IEditableEnum projectionBy;
    public Selection LastSelection;

    public static ISurfaceOverflowUVManager* Create()
    {
        ISurfaceOverflowUVManager* self = (ISurfaceOverflowUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceOverflowUVManager));
        self->trimTargetSurfaces.SetIsEnabled(true);
        self->maximumDeviationTolerance.SetIsEnabled(true);
        self->largestDeviationFound.SetIsEnabled(true);
        self->averageDeviationFound.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->projectionBy.SetIsEnabled(true);
        self->Flowlines.Enable();
        return self;
    }

    public static void Destroy(ISurfaceOverflowUVManager* self)
    {
        self->trimTargetSurfaces.Model.ReleaseObservers();
        self->maximumDeviationTolerance.Model.ReleaseObservers();
        self->largestDeviationFound.Model.ReleaseObservers();
        self->averageDeviationFound.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->projectionBy.Model.ReleaseObservers();
        self->Flowlines.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetTrimTargetSurfaces()
    {
        fixed (IEditableBool* value = &trimTargetSurfaces)
        {
            return value;
        }
    }

    public IEditableDouble* GetMaximumDeviationTolerance()
    {
        fixed (IEditableDouble* value = &maximumDeviationTolerance)
        {
            return value;
        }
    }

    public IEditableDouble* GetLargestDeviationFound()
    {
        fixed (IEditableDouble* value = &largestDeviationFound)
        {
            return value;
        }
    }

    public IEditableDouble* GetAverageDeviationFound()
    {
        fixed (IEditableDouble* value = &averageDeviationFound)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

    public IEditableEnum* GetProjectionBy()
    {
        fixed (IEditableEnum* value = &projectionBy)
        {
            return value;
        }
    }

    public void AddFlowSurface()
    {
        LastSelection = Selection.AddFlowSurface;
        Model.NotifyChanged();
    }

    public void RemoveFlowSurface()
    {
        LastSelection = Selection.RemoveFlowSurface;
        Model.NotifyChanged();
    }

    public void ReselectAllFlowSurfaces()
    {
        LastSelection = Selection.ReselectAllFlowSurfaces;
        Model.NotifyChanged();
    }

    public void FlowSurfacesListGotFocus()
    {
        LastSelection = Selection.FlowSurfacesListGotFocus;
        Model.NotifyChanged();
    }

    public void FlowSurfacesListLostFocus()
    {
        LastSelection = Selection.FlowSurfacesListLostFocus;
        Model.NotifyChanged();
    }

    public void AddTargetSurface()
    {
        LastSelection = Selection.AddTargetSurface;
        Model.NotifyChanged();
    }

    public void RemoveTargetSurface()
    {
        LastSelection = Selection.RemoveTargetSurface;
        Model.NotifyChanged();
    }

    public void ReselectAllTargetSurfaces()
    {
        LastSelection = Selection.ReselectAllTargetSurfaces;
        Model.NotifyChanged();
    }

    public void TargetSurfacesListGotFocus()
    {
        LastSelection = Selection.TargetSurfacesListGotFocus;
        Model.NotifyChanged();
    }

    public void TargetSurfacesListLostFocus()
    {
        LastSelection = Selection.TargetSurfacesListLostFocus;
        Model.NotifyChanged();
    }

    public void Preview()
    {
        LastSelection = Selection.Preview;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        AddFlowSurface,
        RemoveFlowSurface,
        ReselectAllFlowSurfaces,
        FlowSurfacesListGotFocus,
        FlowSurfacesListLostFocus,
        AddTargetSurface,
        RemoveTargetSurface,
        ReselectAllTargetSurfaces,
        TargetSurfacesListGotFocus,
        TargetSurfacesListLostFocus,
        Preview,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfacePowerSurfaceManager
{
    public IObservableModel Model;
    private IEditableInt uPointCount;
    private IEditableInt vPointCount;
    private IEditableDouble curveWeight;
    private IEditableDouble pointWeight;
    private IEditableNormalTangency normalTangency;
    private IEditableGeometryType geometryType;
    private IEditableBool trimOuter;
    private IEditableBool trimInner;
    private IEditableDouble offset;
    private IEditableInt stretchEffect;
    private IEditableInt bendEffect;
    private IEditableDouble extensionPercentage;
    private IEditableDouble rotationAngle;
    private IEditableBool previewOn;
    private IEditableInt density;
    private IEditableBool visualizePoints;
    private IEditableBool visualizeVectors;
    private IEditableDouble vectorLength;
    private IEditableDouble chainingMaxSpacing;
    private IEditableInt chainingMaxPointCount;
    private IEditableDouble chainingMaxChordHeight;
    private IEditableDouble chainingProjectionDistance;
    private IEditableBool chainingOrientPlane;
    private IEditableBool calculateResults;
    public Selection LastSelection;

    public static ISurfacePowerSurfaceManager* Create()
    {
        ISurfacePowerSurfaceManager* self = (ISurfacePowerSurfaceManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfacePowerSurfaceManager));
        self->uPointCount.SetIsEnabled(true);
        self->vPointCount.SetIsEnabled(true);
        self->curveWeight.SetIsEnabled(true);
        self->pointWeight.SetIsEnabled(true);
        self->normalTangency.Value.SetIsEnabled(true);
        self->geometryType.Value.SetIsEnabled(true);
        self->trimOuter.SetIsEnabled(true);
        self->trimInner.SetIsEnabled(true);
        self->offset.SetIsEnabled(true);
        self->stretchEffect.SetIsEnabled(true);
        self->bendEffect.SetIsEnabled(true);
        self->extensionPercentage.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->previewOn.SetIsEnabled(true);
        self->density.SetIsEnabled(true);
        self->visualizePoints.SetIsEnabled(true);
        self->visualizeVectors.SetIsEnabled(true);
        self->vectorLength.SetIsEnabled(true);
        self->chainingMaxSpacing.SetIsEnabled(true);
        self->chainingMaxPointCount.SetIsEnabled(true);
        self->chainingMaxChordHeight.SetIsEnabled(true);
        self->chainingProjectionDistance.SetIsEnabled(true);
        self->chainingOrientPlane.SetIsEnabled(true);
        self->calculateResults.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfacePowerSurfaceManager* self)
    {
        self->uPointCount.Model.ReleaseObservers();
        self->vPointCount.Model.ReleaseObservers();
        self->curveWeight.Model.ReleaseObservers();
        self->pointWeight.Model.ReleaseObservers();
        self->normalTangency.Value.Model.ReleaseObservers();
        self->geometryType.Value.Model.ReleaseObservers();
        self->trimOuter.Model.ReleaseObservers();
        self->trimInner.Model.ReleaseObservers();
        self->offset.Model.ReleaseObservers();
        self->stretchEffect.Model.ReleaseObservers();
        self->bendEffect.Model.ReleaseObservers();
        self->extensionPercentage.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->previewOn.Model.ReleaseObservers();
        self->density.Model.ReleaseObservers();
        self->visualizePoints.Model.ReleaseObservers();
        self->visualizeVectors.Model.ReleaseObservers();
        self->vectorLength.Model.ReleaseObservers();
        self->chainingMaxSpacing.Model.ReleaseObservers();
        self->chainingMaxPointCount.Model.ReleaseObservers();
        self->chainingMaxChordHeight.Model.ReleaseObservers();
        self->chainingProjectionDistance.Model.ReleaseObservers();
        self->chainingOrientPlane.Model.ReleaseObservers();
        self->calculateResults.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableInt* GetUPointCount()
    {
        fixed (IEditableInt* value = &uPointCount)
        {
            return value;
        }
    }

    public IEditableInt* GetVPointCount()
    {
        fixed (IEditableInt* value = &vPointCount)
        {
            return value;
        }
    }

    public IEditableDouble* GetCurveWeight()
    {
        fixed (IEditableDouble* value = &curveWeight)
        {
            return value;
        }
    }

    public IEditableDouble* GetPointWeight()
    {
        fixed (IEditableDouble* value = &pointWeight)
        {
            return value;
        }
    }

    public IEditableNormalTangency* GetNormalTangency()
    {
        fixed (IEditableNormalTangency* value = &normalTangency)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryType()
    {
        fixed (IEditableGeometryType* value = &geometryType)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimOuter()
    {
        fixed (IEditableBool* value = &trimOuter)
        {
            return value;
        }
    }

    public IEditableBool* GetTrimInner()
    {
        fixed (IEditableBool* value = &trimInner)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffset()
    {
        fixed (IEditableDouble* value = &offset)
        {
            return value;
        }
    }

    public IEditableInt* GetStretchEffect()
    {
        fixed (IEditableInt* value = &stretchEffect)
        {
            return value;
        }
    }

    public IEditableInt* GetBendEffect()
    {
        fixed (IEditableInt* value = &bendEffect)
        {
            return value;
        }
    }

    public IEditableDouble* GetExtensionPercentage()
    {
        fixed (IEditableDouble* value = &extensionPercentage)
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

    public IEditableBool* GetPreviewOn()
    {
        fixed (IEditableBool* value = &previewOn)
        {
            return value;
        }
    }

    public IEditableInt* GetDensity()
    {
        fixed (IEditableInt* value = &density)
        {
            return value;
        }
    }

    public IEditableBool* GetVisualizePoints()
    {
        fixed (IEditableBool* value = &visualizePoints)
        {
            return value;
        }
    }

    public IEditableBool* GetVisualizeVectors()
    {
        fixed (IEditableBool* value = &visualizeVectors)
        {
            return value;
        }
    }

    public IEditableDouble* GetVectorLength()
    {
        fixed (IEditableDouble* value = &vectorLength)
        {
            return value;
        }
    }

    public IEditableDouble* GetChainingMaxSpacing()
    {
        fixed (IEditableDouble* value = &chainingMaxSpacing)
        {
            return value;
        }
    }

    public IEditableInt* GetChainingMaxPointCount()
    {
        fixed (IEditableInt* value = &chainingMaxPointCount)
        {
            return value;
        }
    }

    public IEditableDouble* GetChainingMaxChordHeight()
    {
        fixed (IEditableDouble* value = &chainingMaxChordHeight)
        {
            return value;
        }
    }

    public IEditableDouble* GetChainingProjectionDistance()
    {
        fixed (IEditableDouble* value = &chainingProjectionDistance)
        {
            return value;
        }
    }

    public IEditableBool* GetChainingOrientPlane()
    {
        fixed (IEditableBool* value = &chainingOrientPlane)
        {
            return value;
        }
    }

    public IEditableBool* GetCalculateResults()
    {
        fixed (IEditableBool* value = &calculateResults)
        {
            return value;
        }
    }

    public void UDirectionPlus()
    {
        LastSelection = Selection.UDirectionPlus;
        Model.NotifyChanged();
    }

    public void UDirectionMinus()
    {
        LastSelection = Selection.UDirectionMinus;
        Model.NotifyChanged();
    }

    public void VDirectionPlus()
    {
        LastSelection = Selection.VDirectionPlus;
        Model.NotifyChanged();
    }

    public void VDirectionMinus()
    {
        LastSelection = Selection.VDirectionMinus;
        Model.NotifyChanged();
    }

    public void ReselectCurves()
    {
        LastSelection = Selection.ReselectCurves;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        UDirectionPlus,
        UDirectionMinus,
        VDirectionPlus,
        VDirectionMinus,
        ReselectCurves,
    }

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
    public SurfaceFlowlineOptions Flowlines;
    private IEditableString targetSurfaceName;
    private IEditableDouble rotationAngle;
    private IEditableEnum createResultBy;
    private IEditableEnum reflowBy;
    public Selection LastSelection;

    public static ISurfaceReflowUVManager* Create()
    {
        ISurfaceReflowUVManager* self = (ISurfaceReflowUVManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceReflowUVManager));
        self->targetSurfaceName.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->createResultBy.SetIsEnabled(true);
        self->reflowBy.SetIsEnabled(true);
        self->Flowlines.Enable();
        return self;
    }

    public static void Destroy(ISurfaceReflowUVManager* self)
    {
        self->targetSurfaceName.Release();
        self->targetSurfaceName.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->createResultBy.Model.ReleaseObservers();
        self->reflowBy.Model.ReleaseObservers();
        self->Flowlines.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetTargetSurfaceName()
    {
        fixed (IEditableString* value = &targetSurfaceName)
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

    public IEditableEnum* GetCreateResultBy()
    {
        fixed (IEditableEnum* value = &createResultBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetReflowBy()
    {
        fixed (IEditableEnum* value = &reflowBy)
        {
            return value;
        }
    }

    public void ReselectTargetSurface()
    {
        LastSelection = Selection.ReselectTargetSurface;
        Model.NotifyChanged();
    }

    public void AdjacentSurfacesRemove()
    {
        LastSelection = Selection.AdjacentSurfacesRemove;
        Model.NotifyChanged();
    }

    public void AdjacentSurfacesAddSelection()
    {
        LastSelection = Selection.AdjacentSurfacesAddSelection;
        Model.NotifyChanged();
    }

    public void AdjacentSurfacesReselectAll()
    {
        LastSelection = Selection.AdjacentSurfacesReselectAll;
        Model.NotifyChanged();
    }

    public void BoundaryCurvesRemove()
    {
        LastSelection = Selection.BoundaryCurvesRemove;
        Model.NotifyChanged();
    }

    public void BoundaryCurvesAddChain()
    {
        LastSelection = Selection.BoundaryCurvesAddChain;
        Model.NotifyChanged();
    }

    public void BoundaryCurvesRechainAll()
    {
        LastSelection = Selection.BoundaryCurvesRechainAll;
        Model.NotifyChanged();
    }

    public void AdjacentSurfacesListGotFocus()
    {
        LastSelection = Selection.AdjacentSurfacesListGotFocus;
        Model.NotifyChanged();
    }

    public void AdjacentSurfacesListLostFocus()
    {
        LastSelection = Selection.AdjacentSurfacesListLostFocus;
        Model.NotifyChanged();
    }

    public void BoundaryCurvesListGotFocus()
    {
        LastSelection = Selection.BoundaryCurvesListGotFocus;
        Model.NotifyChanged();
    }

    public void BoundaryCurvesListLostFocus()
    {
        LastSelection = Selection.BoundaryCurvesListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectTargetSurface,
        AdjacentSurfacesRemove,
        AdjacentSurfacesAddSelection,
        AdjacentSurfacesReselectAll,
        BoundaryCurvesRemove,
        BoundaryCurvesAddChain,
        BoundaryCurvesRechainAll,
        AdjacentSurfacesListGotFocus,
        AdjacentSurfacesListLostFocus,
        BoundaryCurvesListGotFocus,
        BoundaryCurvesListLostFocus,
    }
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
