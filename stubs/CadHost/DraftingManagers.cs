// Stand-in for the host CAD program: its drafting function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.

public unsafe struct IDraftingAlignNoteManager
{
    public IObservableModel Model;
}

public unsafe struct IDraftingCheckAssociativityManager
{
    public IObservableModel Model;
    private IEditableString associativeResults;
    private IEditableString nonAssociativeResults;
    private IEditableBool isReassociating;
    public Selection LastSelection;

    public static IDraftingCheckAssociativityManager* Create()
    {
        IDraftingCheckAssociativityManager* self = (IDraftingCheckAssociativityManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingCheckAssociativityManager));
        self->associativeResults.SetIsEnabled(true);
        self->nonAssociativeResults.SetIsEnabled(true);
        self->isReassociating.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingCheckAssociativityManager* self)
    {
        self->associativeResults.Model.ReleaseObservers();
        self->associativeResults.Release();
        self->nonAssociativeResults.Model.ReleaseObservers();
        self->nonAssociativeResults.Release();
        self->isReassociating.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableString* GetAssociativeResults()
    {
        fixed (IEditableString* value = &associativeResults)
        {
            return value;
        }
    }

    public IEditableString* GetNonAssociativeResults()
    {
        fixed (IEditableString* value = &nonAssociativeResults)
        {
            return value;
        }
    }

    public IEditableBool* GetIsReassociating()
    {
        fixed (IEditableBool* value = &isReassociating)
        {
            return value;
        }
    }

    public void AssociativeEntitiesListGotFocus()
    {
        LastSelection = Selection.AssociativeEntitiesListGotFocus;
        Model.NotifyChanged();
    }

    public void AssociativeEntitiesListLostFocus()
    {
        LastSelection = Selection.AssociativeEntitiesListLostFocus;
        Model.NotifyChanged();
    }

    public void NonAssociativeEntitiesListGotFocus()
    {
        LastSelection = Selection.NonAssociativeEntitiesListGotFocus;
        Model.NotifyChanged();
    }

    public void NonAssociativeEntitiesListLostFocus()
    {
        LastSelection = Selection.NonAssociativeEntitiesListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        AssociativeEntitiesListGotFocus,
        AssociativeEntitiesListLostFocus,
        NonAssociativeEntitiesListGotFocus,
        NonAssociativeEntitiesListLostFocus,
    }
}

public unsafe struct IDraftingCrossHatchManager
{
    public IObservableModel Model;
    private IEditableDouble spacing;
    private IEditableDouble angle;
    private IEditableBool autoPreview;
    private IHatchPatternReferenceCollection hatchPatternReferences;
    public Selection LastSelection;

    public static IDraftingCrossHatchManager* Create()
    {
        IDraftingCrossHatchManager* self = (IDraftingCrossHatchManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingCrossHatchManager));
        self->spacing.SetIsEnabled(true);
        self->angle.SetIsEnabled(true);
        self->autoPreview.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingCrossHatchManager* self)
    {
        self->spacing.Model.ReleaseObservers();
        self->angle.Model.ReleaseObservers();
        self->autoPreview.Model.ReleaseObservers();
        self->hatchPatternReferences.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableDouble* GetSpacing()
    {
        fixed (IEditableDouble* value = &spacing)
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

    public IEditableBool* GetAutoPreview()
    {
        fixed (IEditableBool* value = &autoPreview)
        {
            return value;
        }
    }

    public IHatchPatternReferenceCollection* GetHatchPatternReferences()
    {
        fixed (IHatchPatternReferenceCollection* value = &hatchPatternReferences)
        {
            return value;
        }
    }

    public void Preview()
    {
        LastSelection = Selection.Preview;
        Model.NotifyChanged();
    }

    public void SetCustomOptions()
    {
        LastSelection = Selection.SetCustomOptions;
        Model.NotifyChanged();
    }

    public void Select()
    {
        LastSelection = Selection.Select;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Preview,
        SetCustomOptions,
        Select,
    }
}

public unsafe struct IDraftingHoleTableManager
{
    public IObservableModel Model;
    private IEditableBool selectWireframe;
    private IEditableBool selectFaces;
    private IEditableBool selectEdges;
    private IEditableBool selectBodies;
    private IEditableBool relativeToOrigin;
    private IEditableBool displayAs2D;
    private IEditableBool displayTable;
    private IEditableBool displayArrows;
    private IEditableDouble textHeight;
    private IEditableDouble percentageOfDiameter;
    private IEditableDouble maximumHeight;
    private IEditableEnum alignLabelTo;
    private IEditableEnum displaySizeAs;
    private IEditableEnum generateListBy;
    public Selection LastSelection;

    public static IDraftingHoleTableManager* Create()
    {
        IDraftingHoleTableManager* self = (IDraftingHoleTableManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingHoleTableManager));
        self->selectWireframe.SetIsEnabled(true);
        self->selectFaces.SetIsEnabled(true);
        self->selectEdges.SetIsEnabled(true);
        self->selectBodies.SetIsEnabled(true);
        self->relativeToOrigin.SetIsEnabled(true);
        self->displayAs2D.SetIsEnabled(true);
        self->displayTable.SetIsEnabled(true);
        self->displayArrows.SetIsEnabled(true);
        self->textHeight.SetIsEnabled(true);
        self->percentageOfDiameter.SetIsEnabled(true);
        self->maximumHeight.SetIsEnabled(true);
        self->alignLabelTo.SetIsEnabled(true);
        self->displaySizeAs.SetIsEnabled(true);
        self->generateListBy.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingHoleTableManager* self)
    {
        self->selectWireframe.Model.ReleaseObservers();
        self->selectFaces.Model.ReleaseObservers();
        self->selectEdges.Model.ReleaseObservers();
        self->selectBodies.Model.ReleaseObservers();
        self->relativeToOrigin.Model.ReleaseObservers();
        self->displayAs2D.Model.ReleaseObservers();
        self->displayTable.Model.ReleaseObservers();
        self->displayArrows.Model.ReleaseObservers();
        self->textHeight.Model.ReleaseObservers();
        self->percentageOfDiameter.Model.ReleaseObservers();
        self->maximumHeight.Model.ReleaseObservers();
        self->alignLabelTo.Model.ReleaseObservers();
        self->displaySizeAs.Model.ReleaseObservers();
        self->generateListBy.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableBool* GetSelectWireframe()
    {
        fixed (IEditableBool* value = &selectWireframe)
        {
            return value;
        }
    }

    public IEditableBool* GetSelectFaces()
    {
        fixed (IEditableBool* value = &selectFaces)
        {
            return value;
        }
    }

    public IEditableBool* GetSelectEdges()
    {
        fixed (IEditableBool* value = &selectEdges)
        {
            return value;
        }
    }

    public IEditableBool* GetSelectBodies()
    {
        fixed (IEditableBool* value = &selectBodies)
        {
            return value;
        }
    }

    public IEditableBool* GetRelativeToOrigin()
    {
        fixed (IEditableBool* value = &relativeToOrigin)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayAs2D()
    {
        fixed (IEditableBool* value = &displayAs2D)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayTable()
    {
        fixed (IEditableBool* value = &displayTable)
        {
            return value;
        }
    }

    public IEditableBool* GetDisplayArrows()
    {
        fixed (IEditableBool* value = &displayArrows)
        {
            return value;
        }
    }

    public IEditableDouble* GetTextHeight()
    {
        fixed (IEditableDouble* value = &textHeight)
        {
            return value;
        }
    }

    public IEditableDouble* GetPercentageOfDiameter()
    {
        fixed (IEditableDouble* value = &percentageOfDiameter)
        {
            return value;
        }
    }

    public IEditableDouble* GetMaximumHeight()
    {
        fixed (IEditableDouble* value = &maximumHeight)
        {
            return value;
        }
    }

    public IEditableEnum* GetAlignLabelTo()
    {
        fixed (IEditableEnum* value = &alignLabelTo)
        {
            return value;
        }
    }

    public IEditableEnum* GetDisplaySizeAs()
    {
        fixed (IEditableEnum* value = &displaySizeAs)
        {
            return value;
        }
    }

    public IEditableEnum* GetGenerateListBy()
    {
        fixed (IEditableEnum* value = &generateListBy)
        {
            return value;
        }
    }

    public void Remove()
    {
        LastSelection = Selection.Remove;
        Model.NotifyChanged();
    }

    public void Reverse()
    {
        LastSelection = Selection.Reverse;
        Model.NotifyChanged();
    }

    public void Move()
    {
        LastSelection = Selection.Move;
        Model.NotifyChanged();
    }

    public void ReverseAll()
    {
        LastSelection = Selection.ReverseAll;
        Model.NotifyChanged();
    }

    public void RemoveAll()
    {
        LastSelection = Selection.RemoveAll;
        Model.NotifyChanged();
    }

    public void Delete()
    {
        LastSelection = Selection.Delete;
        Model.NotifyChanged();
    }

    public void CreateActiveReports()
    {
        LastSelection = Selection.CreateActiveReports;
        Model.NotifyChanged();
    }

    public void HolesListGotFocus()
    {
        LastSelection = Selection.HolesListGotFocus;
        Model.NotifyChanged();
    }

    public void HolesListLostFocus()
    {
        LastSelection = Selection.HolesListLostFocus;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        Remove,
        Reverse,
        Move,
        ReverseAll,
        RemoveAll,
        Delete,
        CreateActiveReports,
        HolesListGotFocus,
        HolesListLostFocus,
    }
}

public unsafe struct IDraftingLeaderManager
{
    public IObservableModel Model;
}

public unsafe struct IDraftingNoteManager
{
    public IObservableModel Model;
    private IEditableNoteType createNoteType;
    private IEditableBool restoreText;
    private IEditableBool isBold;
    private IEditableBool isItalic;
    private IEditableBool isUnderline;
    private IEditableBool isFilled;
    private IEditableBool isOutlineBox;
    private IEditableTextJustification justifyAs;
    private IEditableString text;
    private IEditableDouble horizontalScale;
    private IEditableDouble characterSpacing;
    private IEditableDouble lineSpacing;
    private IEditableDouble lineAngle;
    private IEditableDrawDirection drawTo;
    private IFontReferenceCollection fontReferences;
    private IEditableDouble height;
    private IEditableBool isCreatingArc;
    private IEditableDouble arcRadius;
    private IEditableDouble arcAngle;
    private IEditableHorizontalOrigin horizontalShift;
    private IEditableVerticalOrigin verticalShift;
    private IEditableMirrorAxis mirrorOn;
    private IEditableLeaderType createLeadersAs;
    private IEditableArrowheadStyle defineArrowheadsAs;
    private IEditableBool fillArrowhead;
    private IEditableDouble arrowheadLength;
    private IEditableDouble arrowheadWidth;
    private IEditableBool useArrowheadFactors;
    private IEditableDouble arrowheadLengthFactor;
    private IEditableDouble arrowheadWidthFactor;
    private IEditableBool associateToPlane;
    private IEditableBool associateToPointOrCurve;
    private IEditableBool associateToLeaders;
    private IEditableBool createGeometry;
    private IEditableBool applyToDimensionsAndNotes;
    public Selection LastSelection;

    public static IDraftingNoteManager* Create()
    {
        IDraftingNoteManager* self = (IDraftingNoteManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingNoteManager));
        self->createNoteType.Value.SetIsEnabled(true);
        self->restoreText.SetIsEnabled(true);
        self->isBold.SetIsEnabled(true);
        self->isItalic.SetIsEnabled(true);
        self->isUnderline.SetIsEnabled(true);
        self->isFilled.SetIsEnabled(true);
        self->isOutlineBox.SetIsEnabled(true);
        self->justifyAs.Value.SetIsEnabled(true);
        self->text.SetIsEnabled(true);
        self->horizontalScale.SetIsEnabled(true);
        self->characterSpacing.SetIsEnabled(true);
        self->lineSpacing.SetIsEnabled(true);
        self->lineAngle.SetIsEnabled(true);
        self->drawTo.Value.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->isCreatingArc.SetIsEnabled(true);
        self->arcRadius.SetIsEnabled(true);
        self->arcAngle.SetIsEnabled(true);
        self->horizontalShift.Value.SetIsEnabled(true);
        self->verticalShift.Value.SetIsEnabled(true);
        self->mirrorOn.Value.SetIsEnabled(true);
        self->createLeadersAs.Value.SetIsEnabled(true);
        self->defineArrowheadsAs.Value.SetIsEnabled(true);
        self->fillArrowhead.SetIsEnabled(true);
        self->arrowheadLength.SetIsEnabled(true);
        self->arrowheadWidth.SetIsEnabled(true);
        self->useArrowheadFactors.SetIsEnabled(true);
        self->arrowheadLengthFactor.SetIsEnabled(true);
        self->arrowheadWidthFactor.SetIsEnabled(true);
        self->associateToPlane.SetIsEnabled(true);
        self->associateToPointOrCurve.SetIsEnabled(true);
        self->associateToLeaders.SetIsEnabled(true);
        self->createGeometry.SetIsEnabled(true);
        self->applyToDimensionsAndNotes.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingNoteManager* self)
    {
        self->createNoteType.Value.Model.ReleaseObservers();
        self->restoreText.Model.ReleaseObservers();
        self->isBold.Model.ReleaseObservers();
        self->isItalic.Model.ReleaseObservers();
        self->isUnderline.Model.ReleaseObservers();
        self->isFilled.Model.ReleaseObservers();
        self->isOutlineBox.Model.ReleaseObservers();
        self->justifyAs.Value.Model.ReleaseObservers();
        self->text.Model.ReleaseObservers();
        self->text.Release();
        self->horizontalScale.Model.ReleaseObservers();
        self->characterSpacing.Model.ReleaseObservers();
        self->lineSpacing.Model.ReleaseObservers();
        self->lineAngle.Model.ReleaseObservers();
        self->drawTo.Value.Model.ReleaseObservers();
        self->fontReferences.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->isCreatingArc.Model.ReleaseObservers();
        self->arcRadius.Model.ReleaseObservers();
        self->arcAngle.Model.ReleaseObservers();
        self->horizontalShift.Value.Model.ReleaseObservers();
        self->verticalShift.Value.Model.ReleaseObservers();
        self->mirrorOn.Value.Model.ReleaseObservers();
        self->createLeadersAs.Value.Model.ReleaseObservers();
        self->defineArrowheadsAs.Value.Model.ReleaseObservers();
        self->fillArrowhead.Model.ReleaseObservers();
        self->arrowheadLength.Model.ReleaseObservers();
        self->arrowheadWidth.Model.ReleaseObservers();
        self->useArrowheadFactors.Model.ReleaseObservers();
        self->arrowheadLengthFactor.Model.ReleaseObservers();
        self->arrowheadWidthFactor.Model.ReleaseObservers();
        self->associateToPlane.Model.ReleaseObservers();
        self->associateToPointOrCurve.Model.ReleaseObservers();
        self->associateToLeaders.Model.ReleaseObservers();
        self->createGeometry.Model.ReleaseObservers();
        self->applyToDimensionsAndNotes.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableNoteType* GetCreateNoteType()
    {
        fixed (IEditableNoteType* value = &createNoteType)
        {
            return value;
        }
    }

    public IEditableBool* GetRestoreText()
    {
        fixed (IEditableBool* value = &restoreText)
        {
            return value;
        }
    }

    public IEditableBool* GetIsBold()
    {
        fixed (IEditableBool* value = &isBold)
        {
            return value;
        }
    }

    public IEditableBool* GetIsItalic()
    {
        fixed (IEditableBool* value = &isItalic)
        {
            return value;
        }
    }

    public IEditableBool* GetIsUnderline()
    {
        fixed (IEditableBool* value = &isUnderline)
        {
            return value;
        }
    }

    public IEditableBool* GetIsFilled()
    {
        fixed (IEditableBool* value = &isFilled)
        {
            return value;
        }
    }

    public IEditableBool* GetIsOutlineBox()
    {
        fixed (IEditableBool* value = &isOutlineBox)
        {
            return value;
        }
    }

    public IEditableTextJustification* GetJustifyAs()
    {
        fixed (IEditableTextJustification* value = &justifyAs)
        {
            return value;
        }
    }

    public IEditableString* GetText()
    {
        fixed (IEditableString* value = &text)
        {
            return value;
        }
    }

    public IEditableDouble* GetHorizontalScale()
    {
        fixed (IEditableDouble* value = &horizontalScale)
        {
            return value;
        }
    }

    public IEditableDouble* GetCharacterSpacing()
    {
        fixed (IEditableDouble* value = &characterSpacing)
        {
            return value;
        }
    }

    public IEditableDouble* GetLineSpacing()
    {
        fixed (IEditableDouble* value = &lineSpacing)
        {
            return value;
        }
    }

    public IEditableDouble* GetLineAngle()
    {
        fixed (IEditableDouble* value = &lineAngle)
        {
            return value;
        }
    }

    public IEditableDrawDirection* GetDrawTo()
    {
        fixed (IEditableDrawDirection* value = &drawTo)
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

    public IEditableDouble* GetHeight()
    {
        fixed (IEditableDouble* value = &height)
        {
            return value;
        }
    }

    public IEditableBool* GetIsCreatingArc()
    {
        fixed (IEditableBool* value = &isCreatingArc)
        {
            return value;
        }
    }

    public IEditableDouble* GetArcRadius()
    {
        fixed (IEditableDouble* value = &arcRadius)
        {
            return value;
        }
    }

    public IEditableDouble* GetArcAngle()
    {
        fixed (IEditableDouble* value = &arcAngle)
        {
            return value;
        }
    }

    public IEditableHorizontalOrigin* GetHorizontalShift()
    {
        fixed (IEditableHorizontalOrigin* value = &horizontalShift)
        {
            return value;
        }
    }

    public IEditableVerticalOrigin* GetVerticalShift()
    {
        fixed (IEditableVerticalOrigin* value = &verticalShift)
        {
            return value;
        }
    }

    public IEditableMirrorAxis* GetMirrorOn()
    {
        fixed (IEditableMirrorAxis* value = &mirrorOn)
        {
            return value;
        }
    }

    public IEditableLeaderType* GetCreateLeadersAs()
    {
        fixed (IEditableLeaderType* value = &createLeadersAs)
        {
            return value;
        }
    }

    public IEditableArrowheadStyle* GetDefineArrowheadsAs()
    {
        fixed (IEditableArrowheadStyle* value = &defineArrowheadsAs)
        {
            return value;
        }
    }

    public IEditableBool* GetFillArrowhead()
    {
        fixed (IEditableBool* value = &fillArrowhead)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowheadLength()
    {
        fixed (IEditableDouble* value = &arrowheadLength)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowheadWidth()
    {
        fixed (IEditableDouble* value = &arrowheadWidth)
        {
            return value;
        }
    }

    public IEditableBool* GetUseArrowheadFactors()
    {
        fixed (IEditableBool* value = &useArrowheadFactors)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowheadLengthFactor()
    {
        fixed (IEditableDouble* value = &arrowheadLengthFactor)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowheadWidthFactor()
    {
        fixed (IEditableDouble* value = &arrowheadWidthFactor)
        {
            return value;
        }
    }

    public IEditableBool* GetAssociateToPlane()
    {
        fixed (IEditableBool* value = &associateToPlane)
        {
            return value;
        }
    }

    public IEditableBool* GetAssociateToPointOrCurve()
    {
        fixed (IEditableBool* value = &associateToPointOrCurve)
        {
            return value;
        }
    }

    public IEditableBool* GetAssociateToLeaders()
    {
        fixed (IEditableBool* value = &associateToLeaders)
        {
            return value;
        }
    }

    public IEditableBool* GetCreateGeometry()
    {
        fixed (IEditableBool* value = &createGeometry)
        {
            return value;
        }
    }

    public IEditableBool* GetApplyToDimensionsAndNotes()
    {
        fixed (IEditableBool* value = &applyToDimensionsAndNotes)
        {
            return value;
        }
    }

    public void ReselectBasePoint()
    {
        LastSelection = Selection.ReselectBasePoint;
        Model.NotifyChanged();
    }

    public void ReselectCurve()
    {
        LastSelection = Selection.ReselectCurve;
        Model.NotifyChanged();
    }

    public void AddSymbol()
    {
        LastSelection = Selection.AddSymbol;
        Model.NotifyChanged();
    }

    public void EditLegacyNote()
    {
        LastSelection = Selection.EditLegacyNote;
        Model.NotifyChanged();
    }

    public void ConvertLegacyFont()
    {
        LastSelection = Selection.ConvertLegacyFont;
        Model.NotifyChanged();
    }

    public void LoadFile()
    {
        LastSelection = Selection.LoadFile;
        Model.NotifyChanged();
    }

    public void SelectTrueType()
    {
        LastSelection = Selection.SelectTrueType;
        Model.NotifyChanged();
    }

    public void SelectHeight()
    {
        LastSelection = Selection.SelectHeight;
        Model.NotifyChanged();
    }

    public void ArcTopOutside()
    {
        LastSelection = Selection.ArcTopOutside;
        Model.NotifyChanged();
    }

    public void ArcTopInside()
    {
        LastSelection = Selection.ArcTopInside;
        Model.NotifyChanged();
    }

    public void ArcBaseOutside()
    {
        LastSelection = Selection.ArcBaseOutside;
        Model.NotifyChanged();
    }

    public void ArcBaseInside()
    {
        LastSelection = Selection.ArcBaseInside;
        Model.NotifyChanged();
    }

    public void AddLeader()
    {
        LastSelection = Selection.AddLeader;
        Model.NotifyChanged();
    }

    public void DeleteLeader()
    {
        LastSelection = Selection.DeleteLeader;
        Model.NotifyChanged();
    }

    public void DeleteAllLeaders()
    {
        LastSelection = Selection.DeleteAllLeaders;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        ReselectBasePoint,
        ReselectCurve,
        AddSymbol,
        EditLegacyNote,
        ConvertLegacyFont,
        LoadFile,
        SelectTrueType,
        SelectHeight,
        ArcTopOutside,
        ArcTopInside,
        ArcBaseOutside,
        ArcBaseInside,
        AddLeader,
        DeleteLeader,
        DeleteAllLeaders,
    }

    public unsafe struct IEditableArrowheadStyle
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableDrawDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableHorizontalOrigin
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLeaderType
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableMirrorAxis
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableNoteType
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableTextJustification
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableVerticalOrigin
    {
        public IEditableEnum Value;
    }
}

public unsafe struct IDraftingSmartDimensionsManager
{
    public IObservableModel Model;

    public unsafe struct IEditableAngularDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableArcSymbolMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableArrowDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableHvpMode
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLeaderStyle
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLeadersVisible
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableLegacySpacing
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableTangentDimension
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableTextDirection
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableTextOrientation
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableToleranceHeightMethod
    {
        public IEditableEnum Value;
    }

    public unsafe struct IEditableWitnessVisible
    {
        public IEditableEnum Value;
    }
}
