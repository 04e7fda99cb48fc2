// Stand-in for the host CAD program: its surface function managers, ruled/lofted to split.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct ISurfaceExtendManager
{
    public IObservableModel Model;
    private IEditableString selectionTarget;
    private IEditableBool extendByDistance;
    private IEditableBool isLinear;
    private IEditableBool keepOriginalSurface;
    private IEditableDouble distance;
    public Selection LastSelection;

    public static ISurfaceExtendManager* Create()
    {
        ISurfaceExtendManager* self = (ISurfaceExtendManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceExtendManager));
        self->selectionTarget.SetIsEnabled(true);
        self->extendByDistance.SetIsEnabled(true);
        self->isLinear.SetIsEnabled(true);
        self->keepOriginalSurface.SetIsEnabled(true);
        self->distance.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceExtendManager* self)
    {
        self->selectionTarget.Model.ReleaseObservers();
        self->selectionTarget.Release();
        self->extendByDistance.Model.ReleaseObservers();
        self->isLinear.Model.ReleaseObservers();
        self->keepOriginalSurface.Model.ReleaseObservers();
        self->distance.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetSelectionTarget()
    {
        fixed (IEditableString* value = &selectionTarget)
        {
            return value;
        }
    }

    public IEditableBool* GetExtendByDistance()
    {
        fixed (IEditableBool* value = &extendByDistance)
        {
            return value;
        }
    }

    public IEditableBool* GetIsLinear()
    {
        fixed (IEditableBool* value = &isLinear)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepOriginalSurface()
    {
        fixed (IEditableBool* value = &keepOriginalSurface)
        {
            return value;
        }
    }

    public IEditableDouble* GetDistance()
    {
        fixed (IEditableDouble* value = &distance)
        {
            return value;
        }
    }

    public void Target()
    {
        LastSelection = Selection.Target;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Target,
    }
}

public unsafe struct ISurfaceFenceManager
{
    public IObservableModel Model;
    private IEditableDouble startHeight;
    private IEditableDouble endHeight;
    private IEditableDouble startAngle;
    private IEditableDouble endAngle;
    private IEditableGeometryType geometryTypeAs;
    private IEditableEnum method;
    public Selection LastSelection;

    public static ISurfaceFenceManager* Create()
    {
        ISurfaceFenceManager* self = (ISurfaceFenceManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFenceManager));
        self->startHeight.SetIsEnabled(true);
        self->endHeight.SetIsEnabled(true);
        self->startAngle.SetIsEnabled(true);
        self->endAngle.SetIsEnabled(true);
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->method.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceFenceManager* self)
    {
        self->startHeight.Model.ReleaseObservers();
        self->endHeight.Model.ReleaseObservers();
        self->startAngle.Model.ReleaseObservers();
        self->endAngle.Model.ReleaseObservers();
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->method.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetStartHeight()
    {
        fixed (IEditableDouble* value = &startHeight)
        {
            return value;
        }
    }

    public IEditableDouble* GetEndHeight()
    {
        fixed (IEditableDouble* value = &endHeight)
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

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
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

    public void RechainAll()
    {
        LastSelection = Selection.RechainAll;
        Model.NotifyChanged();
    }

    public void ReselectSurface()
    {
        LastSelection = Selection.ReselectSurface;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RechainAll,
        ReselectSurface,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFillHolesManager
{
    public IObservableModel Model;
    private IEditableGeometryType geometryTypeAs;
    private IEditableBool fillAllHoles;
    public Selection LastSelection;

    public static ISurfaceFillHolesManager* Create()
    {
        ISurfaceFillHolesManager* self = (ISurfaceFillHolesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFillHolesManager));
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->fillAllHoles.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceFillHolesManager* self)
    {
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->fillAllHoles.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
        {
            return value;
        }
    }

    public IEditableBool* GetFillAllHoles()
    {
        fixed (IEditableBool* value = &fillAllHoles)
        {
            return value;
        }
    }

    public void ReselectAll()
    {
        LastSelection = Selection.ReselectAll;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectAll,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFlatBoundaryManager
{
    public IObservableModel Model;
    private IEditableGeometryType geometryTypeAs;
    private IEditableBool overlappingChains;
    public Selection LastSelection;

    public static ISurfaceFlatBoundaryManager* Create()
    {
        ISurfaceFlatBoundaryManager* self = (ISurfaceFlatBoundaryManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFlatBoundaryManager));
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->overlappingChains.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceFlatBoundaryManager* self)
    {
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->overlappingChains.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
        {
            return value;
        }
    }

    public IEditableBool* GetOverlappingChains()
    {
        fixed (IEditableBool* value = &overlappingChains)
        {
            return value;
        }
    }

    public void RechainAll()
    {
        LastSelection = Selection.RechainAll;
        Model.NotifyChanged();
    }

    public void AddChains()
    {
        LastSelection = Selection.AddChains;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RechainAll,
        AddChains,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceFromSolidsManager
{
    public IObservableModel Model;
    private IEditableAttributesMethod attributesUsing;
    private IEditableBool keepOriginalSolid;
    private IEditableBool preprocessSolid;
    private IEditableBool placeUntrimmedSurfacesOnNewLevel;
    private IEditableInt untrimmedSurfacesLevel;
    public Selection LastSelection;

    public static ISurfaceFromSolidsManager* Create()
    {
        ISurfaceFromSolidsManager* self = (ISurfaceFromSolidsManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceFromSolidsManager));
        self->attributesUsing.Value.SetIsEnabled(true);
        self->keepOriginalSolid.SetIsEnabled(true);
        self->preprocessSolid.SetIsEnabled(true);
        self->placeUntrimmedSurfacesOnNewLevel.SetIsEnabled(true);
        self->untrimmedSurfacesLevel.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceFromSolidsManager* self)
    {
        self->attributesUsing.Value.Model.ReleaseObservers();
        self->keepOriginalSolid.Model.ReleaseObservers();
        self->preprocessSolid.Model.ReleaseObservers();
        self->placeUntrimmedSurfacesOnNewLevel.Model.ReleaseObservers();
        self->untrimmedSurfacesLevel.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableAttributesMethod* GetAttributesUsing()
    {
        fixed (IEditableAttributesMethod* value = &attributesUsing)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepOriginalSolid()
    {
        fixed (IEditableBool* value = &keepOriginalSolid)
        {
            return value;
        }
    }

    public IEditableBool* GetPreprocessSolid()
    {
        fixed (IEditableBool* value = &preprocessSolid)
        {
            return value;
        }
    }

    public IEditableBool* GetPlaceUntrimmedSurfacesOnNewLevel()
    {
        fixed (IEditableBool* value = &placeUntrimmedSurfacesOnNewLevel)
        {
            return value;
        }
    }

    public IEditableInt* GetUntrimmedSurfacesLevel()
    {
        fixed (IEditableInt* value = &untrimmedSurfacesLevel)
        {
            return value;
        }
    }

    public void ReSelectAll()
    {
        LastSelection = Selection.ReSelectAll;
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
        ReSelectAll,
        SelectLevel,
    }

    public unsafe struct IEditableAttributesMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceNetManager
{
    public IObservableModel Model;
    private IEditableGeometryType geometryTypeAs;
    private IEditableEnum mode;
    public Selection LastSelection;

    public static ISurfaceNetManager* Create()
    {
        ISurfaceNetManager* self = (ISurfaceNetManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceNetManager));
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->mode.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceNetManager* self)
    {
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->mode.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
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

    public void RechainAll()
    {
        LastSelection = Selection.RechainAll;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RechainAll,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceOffsetManager
{
    public IObservableModel Model;
    private IEditableBool isMove;
    private IEditableDouble offsetDistance;
    private IEditableString maxPositiveOffset;
    private IEditableString maxNegativeOffset;
    private IEditableGeometryType geometryTypeAs;
    public Selection LastSelection;

    public static ISurfaceOffsetManager* Create()
    {
        ISurfaceOffsetManager* self = (ISurfaceOffsetManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceOffsetManager));
        self->isMove.SetIsEnabled(true);
        self->offsetDistance.SetIsEnabled(true);
        self->maxPositiveOffset.SetIsEnabled(true);
        self->maxNegativeOffset.SetIsEnabled(true);
        self->geometryTypeAs.Value.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceOffsetManager* self)
    {
        self->isMove.Model.ReleaseObservers();
        self->offsetDistance.Model.ReleaseObservers();
        self->maxPositiveOffset.Model.ReleaseObservers();
        self->maxPositiveOffset.Release();
        self->maxNegativeOffset.Model.ReleaseObservers();
        self->maxNegativeOffset.Release();
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetIsMove()
    {
        fixed (IEditableBool* value = &isMove)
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

    public IEditableString* GetMaxPositiveOffset()
    {
        fixed (IEditableString* value = &maxPositiveOffset)
        {
            return value;
        }
    }

    public IEditableString* GetMaxNegativeOffset()
    {
        fixed (IEditableString* value = &maxNegativeOffset)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
        {
            return value;
        }
    }

    public void ReSelectAll()
    {
        LastSelection = Selection.ReSelectAll;
        Model.NotifyChanged();
    }

    public void ScaleCalculate()
    {
        LastSelection = Selection.ScaleCalculate;
        Model.NotifyChanged();
    }

    public void Flip()
    {
        LastSelection = Selection.Flip;
        Model.NotifyChanged();
    }

    public void SingleFlip()
    {
        LastSelection = Selection.SingleFlip;
        Model.NotifyChanged();
    }

    public void CycleNext()
    {
        LastSelection = Selection.CycleNext;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReSelectAll,
        ScaleCalculate,
        Flip,
        SingleFlip,
        CycleNext,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceRevolvedManager
{
    public IObservableModel Model;
    private IEditableGeometryType geometryTypeAs;
    private IEditableDouble startAngle;
    private IEditableDouble endAngle;
    public Selection LastSelection;

    public static ISurfaceRevolvedManager* Create()
    {
        ISurfaceRevolvedManager* self = (ISurfaceRevolvedManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceRevolvedManager));
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->startAngle.SetIsEnabled(true);
        self->endAngle.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceRevolvedManager* self)
    {
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->startAngle.Model.ReleaseObservers();
        self->endAngle.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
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

    public void RechainAll()
    {
        LastSelection = Selection.RechainAll;
        Model.NotifyChanged();
    }

    public void SelectAxis()
    {
        LastSelection = Selection.SelectAxis;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RechainAll,
        SelectAxis,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceRuledLoftedManager
{
    public IObservableModel Model;
    private IEditableGeometryType geometryTypeAs;
    private IEditableBool dynamicSync;
    private IEditableSyncMethod syncBy;
    private IEditableBool matchSurfaceTangents;
    private IEditableBool useFirstGuideCurveForSeam;
    private IEditableBool alignChainDirections;
    private IEditableBool displayUFlowlines;
    private IEditableBool displayVFlowlines;
    private IEditableInt uFlowlines;
    private IEditableInt vFlowlines;
    private IEditableBool isRuled;
    public Selection LastSelection;

    public static ISurfaceRuledLoftedManager* Create()
    {
        ISurfaceRuledLoftedManager* self = (ISurfaceRuledLoftedManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceRuledLoftedManager));
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->dynamicSync.SetIsEnabled(true);
        self->syncBy.Value.SetIsEnabled(true);
        self->matchSurfaceTangents.SetIsEnabled(true);
        self->useFirstGuideCurveForSeam.SetIsEnabled(true);
        self->alignChainDirections.SetIsEnabled(true);
        self->displayUFlowlines.SetIsEnabled(true);
        self->displayVFlowlines.SetIsEnabled(true);
        self->uFlowlines.SetIsEnabled(true);
        self->vFlowlines.SetIsEnabled(true);
        self->isRuled.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceRuledLoftedManager* self)
    {
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->dynamicSync.Model.ReleaseObservers();
        self->syncBy.Value.Model.ReleaseObservers();
        self->matchSurfaceTangents.Model.ReleaseObservers();
        self->useFirstGuideCurveForSeam.Model.ReleaseObservers();
        self->alignChainDirections.Model.ReleaseObservers();
        self->displayUFlowlines.Model.ReleaseObservers();
        self->displayVFlowlines.Model.ReleaseObservers();
        self->uFlowlines.Model.ReleaseObservers();
        self->vFlowlines.Model.ReleaseObservers();
        self->isRuled.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
        {
            return value;
        }
    }

    public IEditableBool* GetDynamicSync()
    {
        fixed (IEditableBool* value = &dynamicSync)
        {
            return value;
        }
    }

    public IEditableSyncMethod* GetSyncBy()
    {
        fixed (IEditableSyncMethod* value = &syncBy)
        {
            return value;
        }
    }

    public IEditableBool* GetMatchSurfaceTangents()
    {
        fixed (IEditableBool* value = &matchSurfaceTangents)
        {
            return value;
        }
    }

    public IEditableBool* GetUseFirstGuideCurveForSeam()
    {
        fixed (IEditableBool* value = &useFirstGuideCurveForSeam)
        {
            return value;
        }
    }

    public IEditableBool* GetAlignChainDirections()
    {
        fixed (IEditableBool* value = &alignChainDirections)
        {
            return value;
        }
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

    public IEditableBool* GetIsRuled()
    {
        fixed (IEditableBool* value = &isRuled)
        {
            return value;
        }
    }

    public void RemoveChains()
    {
        LastSelection = Selection.RemoveChains;
        Model.NotifyChanged();
    }

    public void ReverseChains()
    {
        LastSelection = Selection.ReverseChains;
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

    public void RemoveGuideCurves()
    {
        LastSelection = Selection.RemoveGuideCurves;
        Model.NotifyChanged();
    }

    public void ReverseGuideCurves()
    {
        LastSelection = Selection.ReverseGuideCurves;
        Model.NotifyChanged();
    }

    public void AddGuideCurves()
    {
        LastSelection = Selection.AddGuideCurves;
        Model.NotifyChanged();
    }

    public void ReselectAllGuideCurves()
    {
        LastSelection = Selection.ReselectAllGuideCurves;
        Model.NotifyChanged();
    }

    public void GuideCurvesListGotFocus()
    {
        LastSelection = Selection.GuideCurvesListGotFocus;
        Model.NotifyChanged();
    }

    public void GuideCurvesListLostFocus()
    {
        LastSelection = Selection.GuideCurvesListLostFocus;
        Model.NotifyChanged();
    }

    public void ReselectSpineCurve()
    {
        LastSelection = Selection.ReselectSpineCurve;
        Model.NotifyChanged();
    }

    public void MoveUp()
    {
        LastSelection = Selection.MoveUp;
        Model.NotifyChanged();
    }

    public void MoveDown()
    {
        LastSelection = Selection.MoveDown;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RemoveChains,
        ReverseChains,
        SelectChains,
        ReselectChains,
        ChainListGotFocus,
        ChainListLostFocus,
        RemoveGuideCurves,
        ReverseGuideCurves,
        AddGuideCurves,
        ReselectAllGuideCurves,
        GuideCurvesListGotFocus,
        GuideCurvesListLostFocus,
        ReselectSpineCurve,
        MoveUp,
        MoveDown,
    }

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
    private IEditableBool useCurrentAttributes;

    public static ISurfaceSplitManager* Create()
    {
        ISurfaceSplitManager* self = (ISurfaceSplitManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceSplitManager));
        self->useCurrentAttributes.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceSplitManager* self)
    {
        self->useCurrentAttributes.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetUseCurrentAttributes()
    {
        fixed (IEditableBool* value = &useCurrentAttributes)
        {
            return value;
        }
    }
}

public unsafe struct ISurfaceSweptManager
{
    public IObservableModel Model;
    private IEditableBool useCplane;
    private IEditableGeometryType geometryTypeAs;
    private IEditableEnum orientation;
    public Selection LastSelection;

    public static ISurfaceSweptManager* Create()
    {
        ISurfaceSweptManager* self = (ISurfaceSweptManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceSweptManager));
        self->useCplane.SetIsEnabled(true);
        self->geometryTypeAs.Value.SetIsEnabled(true);
        self->orientation.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceSweptManager* self)
    {
        self->useCplane.Model.ReleaseObservers();
        self->geometryTypeAs.Value.Model.ReleaseObservers();
        self->orientation.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetUseCplane()
    {
        fixed (IEditableBool* value = &useCplane)
        {
            return value;
        }
    }

    public IEditableGeometryType* GetGeometryTypeAs()
    {
        fixed (IEditableGeometryType* value = &geometryTypeAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetOrientation()
    {
        fixed (IEditableEnum* value = &orientation)
        {
            return value;
        }
    }

    public void RechainAll()
    {
        LastSelection = Selection.RechainAll;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        RechainAll,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceTrimToCurvesManager
{
    public IObservableModel Model;
    private IEditableProjectMethod projectCurvesUsing;
    private IEditableDouble normal;
    private IEditableBool extendCurvesToEdge;
    private IEditableBool splitModel;
    private IEditableBool useCurrentAttributes;
    private IEditableBool keepOriginalSurface;
    public Selection LastSelection;

    public static ISurfaceTrimToCurvesManager* Create()
    {
        ISurfaceTrimToCurvesManager* self = (ISurfaceTrimToCurvesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToCurvesManager));
        self->projectCurvesUsing.Value.SetIsEnabled(true);
        self->normal.SetIsEnabled(true);
        self->extendCurvesToEdge.SetIsEnabled(true);
        self->splitModel.SetIsEnabled(true);
        self->useCurrentAttributes.SetIsEnabled(true);
        self->keepOriginalSurface.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceTrimToCurvesManager* self)
    {
        self->projectCurvesUsing.Value.Model.ReleaseObservers();
        self->normal.Model.ReleaseObservers();
        self->extendCurvesToEdge.Model.ReleaseObservers();
        self->splitModel.Model.ReleaseObservers();
        self->useCurrentAttributes.Model.ReleaseObservers();
        self->keepOriginalSurface.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableProjectMethod* GetProjectCurvesUsing()
    {
        fixed (IEditableProjectMethod* value = &projectCurvesUsing)
        {
            return value;
        }
    }

    public IEditableDouble* GetNormal()
    {
        fixed (IEditableDouble* value = &normal)
        {
            return value;
        }
    }

    public IEditableBool* GetExtendCurvesToEdge()
    {
        fixed (IEditableBool* value = &extendCurvesToEdge)
        {
            return value;
        }
    }

    public IEditableBool* GetSplitModel()
    {
        fixed (IEditableBool* value = &splitModel)
        {
            return value;
        }
    }

    public IEditableBool* GetUseCurrentAttributes()
    {
        fixed (IEditableBool* value = &useCurrentAttributes)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepOriginalSurface()
    {
        fixed (IEditableBool* value = &keepOriginalSurface)
        {
            return value;
        }
    }

    public void RemoveSurfaces()
    {
        LastSelection = Selection.RemoveSurfaces;
        Model.NotifyChanged();
    }

    public void KeepSide()
    {
        LastSelection = Selection.KeepSide;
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

    public void SurfaceListGotFocus()
    {
        LastSelection = Selection.SurfaceListGotFocus;
        Model.NotifyChanged();
    }

    public void SurfaceListLostFocus()
    {
        LastSelection = Selection.SurfaceListLostFocus;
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
        KeepSide,
        SelectSurfaces,
        ReselectSurfaces,
        RemoveChains,
        SelectChains,
        ReselectChains,
        SurfaceListGotFocus,
        SurfaceListLostFocus,
        ChainListGotFocus,
        ChainListLostFocus,
    }

    public unsafe struct IEditableProjectMethod
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISurfaceTrimToPlaneManager
{
    public IObservableModel Model;
    private IEditableDirectionMethod directionAs;
    private IEditableBool splitModel;
    private IEditableBool useCurrentAttributes;
    private IEditableBool keepOriginalSurface;
    public Selection LastSelection;

    public static ISurfaceTrimToPlaneManager* Create()
    {
        ISurfaceTrimToPlaneManager* self = (ISurfaceTrimToPlaneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToPlaneManager));
        self->directionAs.Value.SetIsEnabled(true);
        self->splitModel.SetIsEnabled(true);
        self->useCurrentAttributes.SetIsEnabled(true);
        self->keepOriginalSurface.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceTrimToPlaneManager* self)
    {
        self->directionAs.Value.Model.ReleaseObservers();
        self->splitModel.Model.ReleaseObservers();
        self->useCurrentAttributes.Model.ReleaseObservers();
        self->keepOriginalSurface.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDirectionMethod* GetDirectionAs()
    {
        fixed (IEditableDirectionMethod* value = &directionAs)
        {
            return value;
        }
    }

    public IEditableBool* GetSplitModel()
    {
        fixed (IEditableBool* value = &splitModel)
        {
            return value;
        }
    }

    public IEditableBool* GetUseCurrentAttributes()
    {
        fixed (IEditableBool* value = &useCurrentAttributes)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepOriginalSurface()
    {
        fixed (IEditableBool* value = &keepOriginalSurface)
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
        ListGotFocus,
        ListLostFocus,
    }
    // An enum value, laid out and used as IEditableEnum, that the host may also mark invalid.
    public unsafe struct IEditableDirectionMethod
    {
        public IEditableEnum Value;
        private bool isInvalid;

        public bool GetIsInvalid() { return isInvalid; }
    }
}

public unsafe struct ISurfaceTrimToSurfacesManager
{
    public IObservableModel Model;
    private IEditableTrimMethod trimOptionAs;
    private IEditableBool extendCurvesToEdge;
    private IEditableBool splitModel;
    private IEditableBool useCurrentAttributes;
    private IEditableBool keepOriginalSurface;
    public Selection LastSelection;

    public static ISurfaceTrimToSurfacesManager* Create()
    {
        ISurfaceTrimToSurfacesManager* self = (ISurfaceTrimToSurfacesManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISurfaceTrimToSurfacesManager));
        self->trimOptionAs.Value.SetIsEnabled(true);
        self->extendCurvesToEdge.SetIsEnabled(true);
        self->splitModel.SetIsEnabled(true);
        self->useCurrentAttributes.SetIsEnabled(true);
        self->keepOriginalSurface.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISurfaceTrimToSurfacesManager* self)
    {
        self->trimOptionAs.Value.Model.ReleaseObservers();
        self->extendCurvesToEdge.Model.ReleaseObservers();
        self->splitModel.Model.ReleaseObservers();
        self->useCurrentAttributes.Model.ReleaseObservers();
        self->keepOriginalSurface.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableTrimMethod* GetTrimOptionAs()
    {
        fixed (IEditableTrimMethod* value = &trimOptionAs)
        {
            return value;
        }
    }

    public IEditableBool* GetExtendCurvesToEdge()
    {
        fixed (IEditableBool* value = &extendCurvesToEdge)
        {
            return value;
        }
    }

    public IEditableBool* GetSplitModel()
    {
        fixed (IEditableBool* value = &splitModel)
        {
            return value;
        }
    }

    public IEditableBool* GetUseCurrentAttributes()
    {
        fixed (IEditableBool* value = &useCurrentAttributes)
        {
            return value;
        }
    }

    public IEditableBool* GetKeepOriginalSurface()
    {
        fixed (IEditableBool* value = &keepOriginalSurface)
        {
            return value;
        }
    }

    public void RemoveSurfaces1()
    {
        LastSelection = Selection.RemoveSurfaces1;
        Model.NotifyChanged();
    }

    public void KeepSideSurfaces1()
    {
        LastSelection = Selection.KeepSideSurfaces1;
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

    public void KeepSideSurfaces2()
    {
        LastSelection = Selection.KeepSideSurfaces2;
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
        KeepSideSurfaces1,
        SelectSurfaces1,
        ReselectSurfaces1,
        RemoveSurfaces2,
        KeepSideSurfaces2,
        SelectSurfaces2,
        ReselectSurfaces2,
        List1GotFocus,
        List1LostFocus,
        List2GotFocus,
        List2LostFocus,
    }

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
