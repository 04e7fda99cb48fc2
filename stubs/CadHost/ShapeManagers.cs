// Stand-in for the host CAD program: its shape, bounding box, safety zone, letters and mesh function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct IWireframeCreateLettersManager
{
    public IObservableModel Model;
    private IEditableString fontFolder;
    private IEditableString letters;
    private IEditableDouble height;
    private IEditableDouble spacing;
    private IEditableDouble radius;
    private IFontReferenceCollection fontReferences;
    private IEditableEnum alignLettersBy;
    private IEditableEnum positionOnArcBy;
    public Selection LastSelection;

    public static IWireframeCreateLettersManager* Create()
    {
        IWireframeCreateLettersManager* self = (IWireframeCreateLettersManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeCreateLettersManager));
        self->fontFolder.SetIsEnabled(true);
        self->letters.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->spacing.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->alignLettersBy.SetIsEnabled(true);
        self->positionOnArcBy.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeCreateLettersManager* self)
    {
        self->fontFolder.Model.ReleaseObservers();
        self->fontFolder.Release();
        self->letters.Model.ReleaseObservers();
        self->letters.Release();
        self->height.Model.ReleaseObservers();
        self->spacing.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->fontReferences.Model.ReleaseObservers();
        self->alignLettersBy.Model.ReleaseObservers();
        self->positionOnArcBy.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetFontFolder()
    {
        fixed (IEditableString* value = &fontFolder)
        {
            return value;
        }
    }

    public IEditableString* GetLetters()
    {
        fixed (IEditableString* value = &letters)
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

    public IEditableDouble* GetSpacing()
    {
        fixed (IEditableDouble* value = &spacing)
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

    public IFontReferenceCollection* GetFontReferences()
    {
        fixed (IFontReferenceCollection* value = &fontReferences)
        {
            return value;
        }
    }

    public IEditableEnum* GetAlignLettersBy()
    {
        fixed (IEditableEnum* value = &alignLettersBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetPositionOnArcBy()
    {
        fixed (IEditableEnum* value = &positionOnArcBy)
        {
            return value;
        }
    }

    public void SelectTrueType()
    {
        LastSelection = Selection.SelectTrueType;
        Model.NotifyChanged();
    }

    public void BrowseToFontFolder()
    {
        LastSelection = Selection.BrowseToFontFolder;
        Model.NotifyChanged();
    }

    public void LoadFile()
    {
        LastSelection = Selection.LoadFile;
        Model.NotifyChanged();
    }

    public void AddSymbol()
    {
        LastSelection = Selection.AddSymbol;
        Model.NotifyChanged();
    }

    public void SelectChain()
    {
        LastSelection = Selection.SelectChain;
        Model.NotifyChanged();
    }

    public void SetNoteTextOptions()
    {
        LastSelection = Selection.SetNoteTextOptions;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectTrueType,
        BrowseToFontFolder,
        LoadFile,
        AddSymbol,
        SelectChain,
        SetNoteTextOptions,
        ReselectBasePoint,
    }
}

public unsafe struct IWireframeEllipseManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableDouble radiusA;
    private IEditableDouble radiusB;
    private IEditableDouble sweepAngleStart;
    private IEditableDouble sweepAngleEnd;
    private IEditableDouble rotationAngle;
    private IEditableDouble tolerance;
    private IEditableBool createCenterPoint;
    private IEditableEnum createEllipseWith;
    public Selection LastSelection;

    public static IWireframeEllipseManager* Create()
    {
        IWireframeEllipseManager* self = (IWireframeEllipseManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeEllipseManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->radiusA.SetIsEnabled(true);
        self->radiusB.SetIsEnabled(true);
        self->sweepAngleStart.SetIsEnabled(true);
        self->sweepAngleEnd.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->tolerance.SetIsEnabled(true);
        self->createCenterPoint.SetIsEnabled(true);
        self->createEllipseWith.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeEllipseManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->radiusA.Model.ReleaseObservers();
        self->radiusB.Model.ReleaseObservers();
        self->sweepAngleStart.Model.ReleaseObservers();
        self->sweepAngleEnd.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->tolerance.Model.ReleaseObservers();
        self->createCenterPoint.Model.ReleaseObservers();
        self->createEllipseWith.Model.ReleaseObservers();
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

    public IEditableDouble* GetRadiusA()
    {
        fixed (IEditableDouble* value = &radiusA)
        {
            return value;
        }
    }

    public IEditableDouble* GetRadiusB()
    {
        fixed (IEditableDouble* value = &radiusB)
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

    public IEditableDouble* GetRotationAngle()
    {
        fixed (IEditableDouble* value = &rotationAngle)
        {
            return value;
        }
    }

    public IEditableDouble* GetTolerance()
    {
        fixed (IEditableDouble* value = &tolerance)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateCenterPoint()
    {
        fixed (IEditableBool* value = &createCenterPoint)
        {
            return value;
        }
    }

    public IEditableEnum* GetCreateEllipseWith()
    {
        fixed (IEditableEnum* value = &createEllipseWith)
        {
            return value;
        }
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void SelectRadiusA()
    {
        LastSelection = Selection.SelectRadiusA;
        Model.NotifyChanged();
    }

    public void SelectRadiusB()
    {
        LastSelection = Selection.SelectRadiusB;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectBasePoint,
        SelectRadiusA,
        SelectRadiusB,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeHelixManager
{
    public IObservableModel Model;
    private IEditableDouble height;
    private IEditableDouble revolutions;
    private IEditableDouble radius;
    private IEditableDouble pitch;
    private IEditableDouble taperAngle;
    private IEditableDouble rotationAngle;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static IWireframeHelixManager* Create()
    {
        IWireframeHelixManager* self = (IWireframeHelixManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeHelixManager));
        self->height.SetIsEnabled(true);
        self->revolutions.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->pitch.SetIsEnabled(true);
        self->taperAngle.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeHelixManager* self)
    {
        self->height.Model.ReleaseObservers();
        self->revolutions.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->pitch.Model.ReleaseObservers();
        self->taperAngle.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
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

    public IEditableDouble* GetRevolutions()
    {
        fixed (IEditableDouble* value = &revolutions)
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

    public IEditableDouble* GetPitch()
    {
        fixed (IEditableDouble* value = &pitch)
        {
            return value;
        }
    }

    public IEditableDouble* GetTaperAngle()
    {
        fixed (IEditableDouble* value = &taperAngle)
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

    public IEditableEnum* GetDirection()
    {
        fixed (IEditableEnum* value = &direction)
        {
            return value;
        }
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.SelectHeight;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectBasePoint,
        SelectHeight,
    }
}

public unsafe struct IWireframePolygonManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableInt numberOfSides;
    private IEditableDouble radius;
    private IEditableDouble cornerFillet;
    private IEditableDouble rotationAngle;
    private IEditableBool createCenterPoint;
    private IEditableEnum createRadiusAs;
    public Selection LastSelection;

    public static IWireframePolygonManager* Create()
    {
        IWireframePolygonManager* self = (IWireframePolygonManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframePolygonManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->numberOfSides.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->cornerFillet.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->createCenterPoint.SetIsEnabled(true);
        self->createRadiusAs.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframePolygonManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->numberOfSides.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->cornerFillet.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->createCenterPoint.Model.ReleaseObservers();
        self->createRadiusAs.Model.ReleaseObservers();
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

    public IEditableInt* GetNumberOfSides()
    {
        fixed (IEditableInt* value = &numberOfSides)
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

    public IEditableDouble* GetCornerFillet()
    {
        fixed (IEditableDouble* value = &cornerFillet)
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

    public IEditableBool* GetCreateCenterPoint()
    {
        fixed (IEditableBool* value = &createCenterPoint)
        {
            return value;
        }
    }

    public IEditableEnum* GetCreateRadiusAs()
    {
        fixed (IEditableEnum* value = &createRadiusAs)
        {
            return value;
        }
    }

    public void SelectRadius()
    {
        LastSelection = Selection.SelectRadius;
        Model.NotifyChanged();
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectRadius,
        ReselectBasePoint,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeRectangleManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableDouble width;
    private IEditableDouble height;
    private IEditableBool anchorToCenter;
    private IEditableEnum currentlyEditing;

    public static IWireframeRectangleManager* Create()
    {
        IWireframeRectangleManager* self = (IWireframeRectangleManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeRectangleManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->anchorToCenter.SetIsEnabled(true);
        self->currentlyEditing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeRectangleManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->anchorToCenter.Model.ReleaseObservers();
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

    public IEditableBool* GetAnchorToCenter()
    {
        fixed (IEditableBool* value = &anchorToCenter)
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

public unsafe struct IWireframeRectangularShapesManager
{
    public IObservableModel Model;
    private IEditableBool createAdditionalGeometry;
    private IEditableGeometryType currentGeometryType;
    private IEditableDouble width;
    private IEditableDouble height;
    private IEditableDouble filletRadius;
    private IEditableDouble rotationAngle;
    private IEditableBool createCenterPoint;
    private IEditableEnum createShapeAs;
    private IEditableEnum defineOriginPointBy;
    private IEditableEnum shapeOrigin;
    public Selection LastSelection;

    public static IWireframeRectangularShapesManager* Create()
    {
        IWireframeRectangularShapesManager* self = (IWireframeRectangularShapesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeRectangularShapesManager));
        self->createAdditionalGeometry.SetIsEnabled(true);
        self->currentGeometryType.Value.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->filletRadius.SetIsEnabled(true);
        self->rotationAngle.SetIsEnabled(true);
        self->createCenterPoint.SetIsEnabled(true);
        self->createShapeAs.SetIsEnabled(true);
        self->defineOriginPointBy.SetIsEnabled(true);
        self->shapeOrigin.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeRectangularShapesManager* self)
    {
        self->createAdditionalGeometry.Model.ReleaseObservers();
        self->currentGeometryType.Value.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->filletRadius.Model.ReleaseObservers();
        self->rotationAngle.Model.ReleaseObservers();
        self->createCenterPoint.Model.ReleaseObservers();
        self->createShapeAs.Model.ReleaseObservers();
        self->defineOriginPointBy.Model.ReleaseObservers();
        self->shapeOrigin.Model.ReleaseObservers();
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

    public IEditableDouble* GetFilletRadius()
    {
        fixed (IEditableDouble* value = &filletRadius)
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

    public IEditableBool* GetCreateCenterPoint()
    {
        fixed (IEditableBool* value = &createCenterPoint)
        {
            return value;
        }
    }

    public IEditableEnum* GetCreateShapeAs()
    {
        fixed (IEditableEnum* value = &createShapeAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetDefineOriginPointBy()
    {
        fixed (IEditableEnum* value = &defineOriginPointBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetShapeOrigin()
    {
        fixed (IEditableEnum* value = &shapeOrigin)
        {
            return value;
        }
    }

    public void ReselectPoint1()
    {
        LastSelection = Selection.ReselectPoint1;
        Model.NotifyChanged();
    }

    public void ReselectPoint2()
    {
        LastSelection = Selection.ReselectPoint2;
        Model.NotifyChanged();
    }

    public void SelectWidth()
    {
        LastSelection = Selection.SelectWidth;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.SelectHeight;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectPoint1,
        ReselectPoint2,
        SelectWidth,
        SelectHeight,
    }

    public unsafe struct IEditableGeometryType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IWireframeSilhouetteBoundaryManager
{
    public IObservableModel Model;
    private IEditableDouble tesselationTolerance;
    private IEditableDouble filterTolerance;
    private IEditableDouble lookAhead;
    private IEditableBool allowArcFit;
    private IEditableBool allowSplineFit;
    private IEditableDouble smoothAngle;
    public Selection LastSelection;

    public static IWireframeSilhouetteBoundaryManager* Create()
    {
        IWireframeSilhouetteBoundaryManager* self = (IWireframeSilhouetteBoundaryManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSilhouetteBoundaryManager));
        self->tesselationTolerance.SetIsEnabled(true);
        self->filterTolerance.SetIsEnabled(true);
        self->lookAhead.SetIsEnabled(true);
        self->allowArcFit.SetIsEnabled(true);
        self->allowSplineFit.SetIsEnabled(true);
        self->smoothAngle.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSilhouetteBoundaryManager* self)
    {
        self->tesselationTolerance.Model.ReleaseObservers();
        self->filterTolerance.Model.ReleaseObservers();
        self->lookAhead.Model.ReleaseObservers();
        self->allowArcFit.Model.ReleaseObservers();
        self->allowSplineFit.Model.ReleaseObservers();
        self->smoothAngle.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetTesselationTolerance()
    {
        fixed (IEditableDouble* value = &tesselationTolerance)
        {
            return value;
        }
    }

    public IEditableDouble* GetFilterTolerance()
    {
        fixed (IEditableDouble* value = &filterTolerance)
        {
            return value;
        }
    }

    public IEditableDouble* GetLookAhead()
    {
        fixed (IEditableDouble* value = &lookAhead)
        {
            return value;
        }
    }

    public IEditableBool* GetAllowArcFit()
    {
        fixed (IEditableBool* value = &allowArcFit)
        {
            return value;
        }
    }

    public IEditableBool* GetAllowSplineFit()
    {
        fixed (IEditableBool* value = &allowSplineFit)
        {
            return value;
        }
    }

    public IEditableDouble* GetSmoothAngle()
    {
        fixed (IEditableDouble* value = &smoothAngle)
        {
            return value;
        }
    }

    public void ReselectEntities()
    {
        LastSelection = Selection.ReselectEntities;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectEntities,
    }
}

public unsafe struct IWireframeSpiralManager
{
    public IObservableModel Model;
    private IEditableDouble height;
    private IEditableDouble revolutions;
    private IEditableDouble radius;
    private IEditableDouble verticalPitchInitial;
    private IEditableDouble verticalPitchFinal;
    private IEditableDouble horizontalPitchInitial;
    private IEditableDouble horizontalPitchFinal;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static IWireframeSpiralManager* Create()
    {
        IWireframeSpiralManager* self = (IWireframeSpiralManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeSpiralManager));
        self->height.SetIsEnabled(true);
        self->revolutions.SetIsEnabled(true);
        self->radius.SetIsEnabled(true);
        self->verticalPitchInitial.SetIsEnabled(true);
        self->verticalPitchFinal.SetIsEnabled(true);
        self->horizontalPitchInitial.SetIsEnabled(true);
        self->horizontalPitchFinal.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeSpiralManager* self)
    {
        self->height.Model.ReleaseObservers();
        self->revolutions.Model.ReleaseObservers();
        self->radius.Model.ReleaseObservers();
        self->verticalPitchInitial.Model.ReleaseObservers();
        self->verticalPitchFinal.Model.ReleaseObservers();
        self->horizontalPitchInitial.Model.ReleaseObservers();
        self->horizontalPitchFinal.Model.ReleaseObservers();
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

    public IEditableDouble* GetRevolutions()
    {
        fixed (IEditableDouble* value = &revolutions)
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

    public IEditableDouble* GetVerticalPitchInitial()
    {
        fixed (IEditableDouble* value = &verticalPitchInitial)
        {
            return value;
        }
    }

    public IEditableDouble* GetVerticalPitchFinal()
    {
        fixed (IEditableDouble* value = &verticalPitchFinal)
        {
            return value;
        }
    }

    public IEditableDouble* GetHorizontalPitchInitial()
    {
        fixed (IEditableDouble* value = &horizontalPitchInitial)
        {
            return value;
        }
    }

    public IEditableDouble* GetHorizontalPitchFinal()
    {
        fixed (IEditableDouble* value = &horizontalPitchFinal)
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

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.SelectHeight;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectBasePoint,
        SelectHeight,
    }
}

public unsafe struct IWireframeTurnProfileManager
{
    public IObservableModel Model;
}

public unsafe struct IBoundingBoxManager
{
    public IObservableModel Model;
    private IEditableBool allEntities;
    private IEditableBool centerOnAxis;
    private IEditableDouble additionalOffset;
    private IEditableDouble offsetTolerance;
    private IEditableDouble sizeX;
    private IEditableDouble sizeY;
    private IEditableDouble sizeZ;
    private IEditableDouble cylindricalRadius;
    private IEditableDouble height;
    private IEditableDouble sphericalRadius;
    private IEditableBool incremental;
    private IEditableBool bothDirections;
    private IEditableBool createLinesAndArcs;
    private IEditableBool createPoints;
    private IEditableBool createCenterPoint;
    private IEditableBool createFaceCenterPoints;
    private IEditableBool createSolids;
    private IEditableBool createMesh;
    private IEditableBool createToolPlane;
    private IEditableString toolPlaneName;
    private IEditableBool setAsCurrentToolPlane;
    private IEditableBool setWCSFromNewToolPlane;
    private IEditableDouble volume;
    private IEditableEnum shape;
    private IEditableEnum axis;
    private IEditableEnum rectangularOrigin;
    private IEditableEnum cylindricalOrigin;
    private IEditableEnum orientation;
    private IEditableEnum defineWrapUsing;
    public Selection LastSelection;

    public static IBoundingBoxManager* Create()
    {
        IBoundingBoxManager* self = (IBoundingBoxManager*)NativeMemory.AllocZeroed((nuint)sizeof(IBoundingBoxManager));
        self->allEntities.SetIsEnabled(true);
        self->centerOnAxis.SetIsEnabled(true);
        self->additionalOffset.SetIsEnabled(true);
        self->offsetTolerance.SetIsEnabled(true);
        self->sizeX.SetIsEnabled(true);
        self->sizeY.SetIsEnabled(true);
        self->sizeZ.SetIsEnabled(true);
        self->cylindricalRadius.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->sphericalRadius.SetIsEnabled(true);
        self->incremental.SetIsEnabled(true);
        self->bothDirections.SetIsEnabled(true);
        self->createLinesAndArcs.SetIsEnabled(true);
        self->createPoints.SetIsEnabled(true);
        self->createCenterPoint.SetIsEnabled(true);
        self->createFaceCenterPoints.SetIsEnabled(true);
        self->createSolids.SetIsEnabled(true);
        self->createMesh.SetIsEnabled(true);
        self->createToolPlane.SetIsEnabled(true);
        self->toolPlaneName.SetIsEnabled(true);
        self->setAsCurrentToolPlane.SetIsEnabled(true);
        self->setWCSFromNewToolPlane.SetIsEnabled(true);
        self->volume.SetIsEnabled(true);
        self->shape.SetIsEnabled(true);
        self->axis.SetIsEnabled(true);
        self->rectangularOrigin.SetIsEnabled(true);
        self->cylindricalOrigin.SetIsEnabled(true);
        self->orientation.SetIsEnabled(true);
        self->defineWrapUsing.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IBoundingBoxManager* self)
    {
        self->allEntities.Model.ReleaseObservers();
        self->centerOnAxis.Model.ReleaseObservers();
        self->additionalOffset.Model.ReleaseObservers();
        self->offsetTolerance.Model.ReleaseObservers();
        self->sizeX.Model.ReleaseObservers();
        self->sizeY.Model.ReleaseObservers();
        self->sizeZ.Model.ReleaseObservers();
        self->cylindricalRadius.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->sphericalRadius.Model.ReleaseObservers();
        self->incremental.Model.ReleaseObservers();
        self->bothDirections.Model.ReleaseObservers();
        self->createLinesAndArcs.Model.ReleaseObservers();
        self->createPoints.Model.ReleaseObservers();
        self->createCenterPoint.Model.ReleaseObservers();
        self->createFaceCenterPoints.Model.ReleaseObservers();
        self->createSolids.Model.ReleaseObservers();
        self->createMesh.Model.ReleaseObservers();
        self->createToolPlane.Model.ReleaseObservers();
        self->toolPlaneName.Model.ReleaseObservers();
        self->toolPlaneName.Release();
        self->setAsCurrentToolPlane.Model.ReleaseObservers();
        self->setWCSFromNewToolPlane.Model.ReleaseObservers();
        self->volume.Model.ReleaseObservers();
        self->shape.Model.ReleaseObservers();
        self->axis.Model.ReleaseObservers();
        self->rectangularOrigin.Model.ReleaseObservers();
        self->cylindricalOrigin.Model.ReleaseObservers();
        self->orientation.Model.ReleaseObservers();
        self->defineWrapUsing.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetAllEntities()
    {
        fixed (IEditableBool* value = &allEntities)
        {
            return value;
        }
    }

    public IEditableBool* GetCenterOnAxis()
    {
        fixed (IEditableBool* value = &centerOnAxis)
        {
            return value;
        }
    }

    public IEditableDouble* GetAdditionalOffset()
    {
        fixed (IEditableDouble* value = &additionalOffset)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffsetTolerance()
    {
        fixed (IEditableDouble* value = &offsetTolerance)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeX()
    {
        fixed (IEditableDouble* value = &sizeX)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeY()
    {
        fixed (IEditableDouble* value = &sizeY)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeZ()
    {
        fixed (IEditableDouble* value = &sizeZ)
        {
            return value;
        }
    }

    public IEditableDouble* GetCylindricalRadius()
    {
        fixed (IEditableDouble* value = &cylindricalRadius)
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

    public IEditableDouble* GetSphericalRadius()
    {
        fixed (IEditableDouble* value = &sphericalRadius)
        {
            return value;
        }
    }

    public IEditableBool* GetIncremental()
    {
        fixed (IEditableBool* value = &incremental)
        {
            return value;
        }
    }

    public IEditableBool* GetBothDirections()
    {
        fixed (IEditableBool* value = &bothDirections)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateLinesAndArcs()
    {
        fixed (IEditableBool* value = &createLinesAndArcs)
        {
            return value;
        }
    }

    public IEditableBool* GetCreatePoints()
    {
        fixed (IEditableBool* value = &createPoints)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateCenterPoint()
    {
        fixed (IEditableBool* value = &createCenterPoint)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateFaceCenterPoints()
    {
        fixed (IEditableBool* value = &createFaceCenterPoints)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateSolids()
    {
        fixed (IEditableBool* value = &createSolids)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateMesh()
    {
        fixed (IEditableBool* value = &createMesh)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateToolPlane()
    {
        fixed (IEditableBool* value = &createToolPlane)
        {
            return value;
        }
    }

    public IEditableString* GetToolPlaneName()
    {
        fixed (IEditableString* value = &toolPlaneName)
        {
            return value;
        }
    }

    public IEditableBool* GetSetAsCurrentToolPlane()
    {
        fixed (IEditableBool* value = &setAsCurrentToolPlane)
        {
            return value;
        }
    }

    public IEditableBool* GetSetWCSFromNewToolPlane()
    {
        fixed (IEditableBool* value = &setWCSFromNewToolPlane)
        {
            return value;
        }
    }

    public IEditableDouble* GetVolume()
    {
        fixed (IEditableDouble* value = &volume)
        {
            return value;
        }
    }

    public IEditableEnum* GetShape()
    {
        fixed (IEditableEnum* value = &shape)
        {
            return value;
        }
    }

    public IEditableEnum* GetAxis()
    {
        fixed (IEditableEnum* value = &axis)
        {
            return value;
        }
    }

    public IEditableEnum* GetRectangularOrigin()
    {
        fixed (IEditableEnum* value = &rectangularOrigin)
        {
            return value;
        }
    }

    public IEditableEnum* GetCylindricalOrigin()
    {
        fixed (IEditableEnum* value = &cylindricalOrigin)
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

    public IEditableEnum* GetDefineWrapUsing()
    {
        fixed (IEditableEnum* value = &defineWrapUsing)
        {
            return value;
        }
    }

    public void SelectEntities()
    {
        LastSelection = Selection.SelectEntities;
        Model.NotifyChanged();
    }

    public void SelectOrientationFace()
    {
        LastSelection = Selection.SelectOrientationFace;
        Model.NotifyChanged();
    }

    public void SelectOrientationManual()
    {
        LastSelection = Selection.SelectOrientationManual;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectEntities,
        SelectOrientationFace,
        SelectOrientationManual,
    }
}

public unsafe struct IMeshFromEntitiesManager
{
    public IObservableModel Model;
    private IEditableOriginalEntityMethod originalEntity;
    private IEditableBool combineEntities;
    private IEditableDouble meshTolerance;
    private IEditableSelectionType selectionTypeAs;
    private IEditableBool useNewAttributeLevel;
    private IEditableBool useNewAttributeColor;
    private IEditableInt level;
    public Selection LastSelection;

    public static IMeshFromEntitiesManager* Create()
    {
        IMeshFromEntitiesManager* self = (IMeshFromEntitiesManager*)NativeMemory.AllocZeroed((nuint)sizeof(IMeshFromEntitiesManager));
        self->originalEntity.Value.SetIsEnabled(true);
        self->combineEntities.SetIsEnabled(true);
        self->meshTolerance.SetIsEnabled(true);
        self->selectionTypeAs.Value.SetIsEnabled(true);
        self->useNewAttributeLevel.SetIsEnabled(true);
        self->useNewAttributeColor.SetIsEnabled(true);
        self->level.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IMeshFromEntitiesManager* self)
    {
        self->originalEntity.Value.Model.ReleaseObservers();
        self->combineEntities.Model.ReleaseObservers();
        self->meshTolerance.Model.ReleaseObservers();
        self->selectionTypeAs.Value.Model.ReleaseObservers();
        self->useNewAttributeLevel.Model.ReleaseObservers();
        self->useNewAttributeColor.Model.ReleaseObservers();
        self->level.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableOriginalEntityMethod* GetOriginalEntity()
    {
        fixed (IEditableOriginalEntityMethod* value = &originalEntity)
        {
            return value;
        }
    }

    public IEditableBool* GetCombineEntities()
    {
        fixed (IEditableBool* value = &combineEntities)
        {
            return value;
        }
    }

    public IEditableDouble* GetMeshTolerance()
    {
        fixed (IEditableDouble* value = &meshTolerance)
        {
            return value;
        }
    }

    public IEditableSelectionType* GetSelectionTypeAs()
    {
        fixed (IEditableSelectionType* value = &selectionTypeAs)
        {
            return value;
        }
    }

    public IEditableBool* GetUseNewAttributeLevel()
    {
        fixed (IEditableBool* value = &useNewAttributeLevel)
        {
            return value;
        }
    }

    public IEditableBool* GetUseNewAttributeColor()
    {
        fixed (IEditableBool* value = &useNewAttributeColor)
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

    public void SelectColor()
    {
        LastSelection = Selection.SelectColor;
        Model.NotifyChanged();
    }

    public void SelectLevel()
    {
        LastSelection = Selection.SelectLevel;
        Model.NotifyChanged();
    }

    public void SelectGeometry()
    {
        LastSelection = Selection.SelectGeometry;
        Model.NotifyChanged();
    }

    public void ReselectGeometry()
    {
        LastSelection = Selection.ReselectGeometry;
        Model.NotifyChanged();
    }

    public void RemoveGeometry()
    {
        LastSelection = Selection.RemoveGeometry;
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
        SelectColor,
        SelectLevel,
        SelectGeometry,
        ReselectGeometry,
        RemoveGeometry,
        ListGotFocus,
        ListLostFocus,
    }

    public unsafe struct IEditableOriginalEntityMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableSelectionType
    {
        public IEditableEnum Value;
    }
}

public unsafe struct ISafetyZoneManager
{
    public IObservableModel Model;
    private IEditableBool allEntities;
    private IEditableBool centerOnAxis;
    private IEditableDouble sizeX;
    private IEditableDouble sizeY;
    private IEditableDouble sizeZ;
    private IEditableDouble cylindricalRadius;
    private IEditableDouble height;
    private IEditableDouble sphericalRadius;
    private IEditableDouble additionalOffset;
    private IEditableDouble offsetTolerance;
    private IEditableBool incremental;
    private IEditableBool bothDirections;
    private IEditableDouble offsetX;
    private IEditableDouble offsetY;
    private IEditableDouble offsetZ;
    private IEditableBool automaticallyPreviewResults;
    private IEditableEnum shape;
    private IEditableEnum axis;
    private IEditableEnum defineWrapUsing;
    private IEditableEnum adjustBy;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static ISafetyZoneManager* Create()
    {
        ISafetyZoneManager* self = (ISafetyZoneManager*)NativeMemory.AllocZeroed((nuint)sizeof(ISafetyZoneManager));
        self->allEntities.SetIsEnabled(true);
        self->centerOnAxis.SetIsEnabled(true);
        self->sizeX.SetIsEnabled(true);
        self->sizeY.SetIsEnabled(true);
        self->sizeZ.SetIsEnabled(true);
        self->cylindricalRadius.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->sphericalRadius.SetIsEnabled(true);
        self->additionalOffset.SetIsEnabled(true);
        self->offsetTolerance.SetIsEnabled(true);
        self->incremental.SetIsEnabled(true);
        self->bothDirections.SetIsEnabled(true);
        self->offsetX.SetIsEnabled(true);
        self->offsetY.SetIsEnabled(true);
        self->offsetZ.SetIsEnabled(true);
        self->automaticallyPreviewResults.SetIsEnabled(true);
        self->shape.SetIsEnabled(true);
        self->axis.SetIsEnabled(true);
        self->defineWrapUsing.SetIsEnabled(true);
        self->adjustBy.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(ISafetyZoneManager* self)
    {
        self->allEntities.Model.ReleaseObservers();
        self->centerOnAxis.Model.ReleaseObservers();
        self->sizeX.Model.ReleaseObservers();
        self->sizeY.Model.ReleaseObservers();
        self->sizeZ.Model.ReleaseObservers();
        self->cylindricalRadius.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->sphericalRadius.Model.ReleaseObservers();
        self->additionalOffset.Model.ReleaseObservers();
        self->offsetTolerance.Model.ReleaseObservers();
        self->incremental.Model.ReleaseObservers();
        self->bothDirections.Model.ReleaseObservers();
        self->offsetX.Model.ReleaseObservers();
        self->offsetY.Model.ReleaseObservers();
        self->offsetZ.Model.ReleaseObservers();
        self->automaticallyPreviewResults.Model.ReleaseObservers();
        self->shape.Model.ReleaseObservers();
        self->axis.Model.ReleaseObservers();
        self->defineWrapUsing.Model.ReleaseObservers();
        self->adjustBy.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetAllEntities()
    {
        fixed (IEditableBool* value = &allEntities)
        {
            return value;
        }
    }

    public IEditableBool* GetCenterOnAxis()
    {
        fixed (IEditableBool* value = &centerOnAxis)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeX()
    {
        fixed (IEditableDouble* value = &sizeX)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeY()
    {
        fixed (IEditableDouble* value = &sizeY)
        {
            return value;
        }
    }

    public IEditableDouble* GetSizeZ()
    {
        fixed (IEditableDouble* value = &sizeZ)
        {
            return value;
        }
    }

    public IEditableDouble* GetCylindricalRadius()
    {
        fixed (IEditableDouble* value = &cylindricalRadius)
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

    public IEditableDouble* GetSphericalRadius()
    {
        fixed (IEditableDouble* value = &sphericalRadius)
        {
            return value;
        }
    }

    public IEditableDouble* GetAdditionalOffset()
    {
        fixed (IEditableDouble* value = &additionalOffset)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffsetTolerance()
    {
        fixed (IEditableDouble* value = &offsetTolerance)
        {
            return value;
        }
    }

    public IEditableBool* GetIncremental()
    {
        fixed (IEditableBool* value = &incremental)
        {
            return value;
        }
    }

    public IEditableBool* GetBothDirections()
    {
        fixed (IEditableBool* value = &bothDirections)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffsetX()
    {
        fixed (IEditableDouble* value = &offsetX)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffsetY()
    {
        fixed (IEditableDouble* value = &offsetY)
        {
            return value;
        }
    }

    public IEditableDouble* GetOffsetZ()
    {
        fixed (IEditableDouble* value = &offsetZ)
        {
            return value;
        }
    }

    public IEditableBool* GetAutomaticallyPreviewResults()
    {
        fixed (IEditableBool* value = &automaticallyPreviewResults)
        {
            return value;
        }
    }

    public IEditableEnum* GetShape()
    {
        fixed (IEditableEnum* value = &shape)
        {
            return value;
        }
    }

    public IEditableEnum* GetAxis()
    {
        fixed (IEditableEnum* value = &axis)
        {
            return value;
        }
    }

    public IEditableEnum* GetDefineWrapUsing()
    {
        fixed (IEditableEnum* value = &defineWrapUsing)
        {
            return value;
        }
    }

    public IEditableEnum* GetAdjustBy()
    {
        fixed (IEditableEnum* value = &adjustBy)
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

    public void SelectEntities()
    {
        LastSelection = Selection.SelectEntities;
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
        SelectEntities,
        Preview,
    }
}

public unsafe struct IWireframeBoltCircleManager
{
    public IObservableModel Model;
    private IEditableInt number;
    private IEditableDouble angle;
    private IEditableDouble diameter;
    private IEditableDouble startAngle;
    private IEditableBool useRotaryAxis;
    private IEditableDouble arcDiameter;
    private IEditableBool createCenterPoint;
    private IEditableBool createReferenceCircle;
    private IEditableEnum createCircleAs;
    private IEditableEnum defineFullCircleBy;
    private IEditableEnum createEntitiesAs;
    private IEditableEnum defineAxisBy;
    private IEditableEnum direction;
    public Selection LastSelection;

    public static IWireframeBoltCircleManager* Create()
    {
        IWireframeBoltCircleManager* self = (IWireframeBoltCircleManager*)NativeMemory.AllocZeroed((nuint)sizeof(IWireframeBoltCircleManager));
        self->number.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->diameter.SetIsEnabled(true);
        self->startAngle.SetIsEnabled(true);
        self->useRotaryAxis.SetIsEnabled(true);
        self->arcDiameter.SetIsEnabled(true);
        self->createCenterPoint.SetIsEnabled(true);
        self->createReferenceCircle.SetIsEnabled(true);
        self->createCircleAs.SetIsEnabled(true);
        self->defineFullCircleBy.SetIsEnabled(true);
        self->createEntitiesAs.SetIsEnabled(true);
        self->defineAxisBy.SetIsEnabled(true);
        self->direction.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IWireframeBoltCircleManager* self)
    {
        self->number.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->diameter.Model.ReleaseObservers();
        self->startAngle.Model.ReleaseObservers();
        self->useRotaryAxis.Model.ReleaseObservers();
        self->arcDiameter.Model.ReleaseObservers();
        self->createCenterPoint.Model.ReleaseObservers();
        self->createReferenceCircle.Model.ReleaseObservers();
        self->createCircleAs.Model.ReleaseObservers();
        self->defineFullCircleBy.Model.ReleaseObservers();
        self->createEntitiesAs.Model.ReleaseObservers();
        self->defineAxisBy.Model.ReleaseObservers();
        self->direction.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableInt* GetNumber()
    {
        fixed (IEditableInt* value = &number)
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

    public IEditableBool* GetUseRotaryAxis()
    {
        fixed (IEditableBool* value = &useRotaryAxis)
        {
            return value;
        }
    }

    public IEditableDouble* GetArcDiameter()
    {
        fixed (IEditableDouble* value = &arcDiameter)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateCenterPoint()
    {
        fixed (IEditableBool* value = &createCenterPoint)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateReferenceCircle()
    {
        fixed (IEditableBool* value = &createReferenceCircle)
        {
            return value;
        }
    }

    public IEditableEnum* GetCreateCircleAs()
    {
        fixed (IEditableEnum* value = &createCircleAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetDefineFullCircleBy()
    {
        fixed (IEditableEnum* value = &defineFullCircleBy)
        {
            return value;
        }
    }

    public IEditableEnum* GetCreateEntitiesAs()
    {
        fixed (IEditableEnum* value = &createEntitiesAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetDefineAxisBy()
    {
        fixed (IEditableEnum* value = &defineAxisBy)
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

    public void Remove()
    {
        LastSelection = Selection.Remove;
        Model.NotifyChanged();
    }

    public void Reset()
    {
        LastSelection = Selection.Reset;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectBasePoint,
        DefineVector,
        Remove,
        Reset,
    }
}
