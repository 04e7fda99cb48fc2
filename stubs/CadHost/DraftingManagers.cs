// Stand-in for the host CAD program: its drafting function managers.
using System.Runtime.InteropServices;

// A manager's nested IEditable* values are enum values: an IEditableEnum, read as one.
// IDraftingAlignNoteManager: nothing (the dialog has no ViewModel).
// IDraftingCheckAssociativityManager: AssociativeResults, NonAssociativeResults, IsReassociating; the list focus last reported.
// IDraftingCrossHatchManager: Spacing, Angle, AutoPreview, HatchPatternReferences; the action last asked for.
// IDraftingHoleTableManager: the Select* and Display* flags, RelativeToOrigin, TextHeight, PercentageOfDiameter, MaximumHeight, AlignLabelTo, DisplaySizeAs, GenerateListBy; the action last asked for.
// IDraftingLeaderManager: Method, Style, Width, Height, MaintainRatio, Fill.
// IDraftingNoteManager: each value of the note dialog (type, text and its style, layout, path, origins, mirror, leaders, arrowheads, associations) and its font list; the action last asked for.
// IDraftingSmartDimensionsManager: each value of the smart dimensions dialog and its font and choice lists (font reference collections, as the ViewModel's one list helper takes them); the action last asked for.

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
    private IEditableEnum method;
    private IEditableEnum style;
    private IEditableDouble width;
    private IEditableDouble height;
    private IEditableBool maintainRatio;
    private IEditableBool fill;

    public static IDraftingLeaderManager* Create()
    {
        IDraftingLeaderManager* self = (IDraftingLeaderManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingLeaderManager));
        self->method.SetIsEnabled(true);
        self->style.SetIsEnabled(true);
        self->width.SetIsEnabled(true);
        self->height.SetIsEnabled(true);
        self->maintainRatio.SetIsEnabled(true);
        self->fill.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingLeaderManager* self)
    {
        self->method.Model.ReleaseObservers();
        self->style.Model.ReleaseObservers();
        self->width.Model.ReleaseObservers();
        self->height.Model.ReleaseObservers();
        self->maintainRatio.Model.ReleaseObservers();
        self->fill.Model.ReleaseObservers();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IEditableEnum* GetMethod()
    {
        fixed (IEditableEnum* value = &method)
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

    public IEditableBool* GetMaintainRatio()
    {
        fixed (IEditableBool* value = &maintainRatio)
        {
            return value;
        }
    }

    public IEditableBool* GetFill()
    {
        fixed (IEditableBool* value = &fill)
        {
            return value;
        }
    }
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
    private IFontReferenceCollection fontReferences;
    private IEditableHvpMode hvpModeAs;
    private IEditableDouble hvpAngle;
    private IEditableBool maintainPerpendicularToArcCenter;
    private IEditableBool isLocked;
    private IEditableArcSymbolMethod arcSymbolAs;
    private IEditableBool applyToLinearDimension;
    private IEditableTextOrientation textOrientationAs;
    private IEditableTextDirection textDirectionAs;
    private IEditableWitnessVisible witnessVisibleAs;
    private IEditableLeadersVisible leadersVisibleAs;
    private IEditableLeaderStyle leaderStyleAs;
    private IEditableArrowDirection arrowDirectionAs;
    private IEditableAngularDirection angularDirectionAs;
    private IEditableTangentDimension tangentDimensionAs;
    private IEditableLegacySpacing legacySpacingAs;
    private IEditableDouble dimensionTextHeight;
    private IEditableBool centeredText;
    private IEditableInt decimalPlaces;
    private IEditableString dimensionText;
    private IEditableString toleranceText1;
    private IEditableString toleranceText2;
    private IEditableBool showWhenDragging;
    private IEditableBool applyToDimensionsAndNotes;
    private IEditableToleranceHeightMethod toleranceHeightAs;
    private IEditableBool isBold;
    private IEditableBool isItalic;
    private IEditableBool isUnderline;
    private IEditableBool isFilled;
    private IEditableDouble horizontalScale;
    private IEditableDouble characterSpacing;
    private IEditableDouble lineSpacing;
    private IEditableBool ordNegSigns;
    private IEditableBool angularPigTail;
    private IEditableBool pntDimDrag;
    private IEditableBool pntDimAbsolute;
    private IEditableInt coordinateFormatID;
    private IFontReferenceCollection coordinateFormats;
    private IEditableInt fractionalUnitID;
    private IFontReferenceCollection fractionalUnits;
    private IEditableDouble scale;
    private IEditableBool leadingZeros;
    private IEditableBool trailingZeros;
    private IEditableBool comma;
    private IEditableInt radiusSymbolID;
    private IFontReferenceCollection radiusSymbols;
    private IEditableInt diameterSymbolID;
    private IFontReferenceCollection diameterSymbols;
    private IEditableInt angleSymbolID;
    private IFontReferenceCollection angleSymbols;
    private IEditableInt pntDimLabelID;
    private IFontReferenceCollection pntDimLabels;
    private IEditableInt arrowStyleID;
    private IFontReferenceCollection arrowStyles;
    private IEditableBool arrowStyleFilled;
    private IEditableBool arrowStyleApplyOrdinate;
    private IEditableDouble arrowHeight;
    private IEditableDouble arrowWidth;
    private IEditableDouble witnessGap;
    private IEditableDouble witnessExtension;
    private IEditableDouble legacySlant;
    private IEditableDouble legacyRotation;
    private IEditableDouble legacyAspectRatio;
    private IEditableDouble legacyCharWidth;
    private IEditableDouble legacyExtraSpacing;
    private IEditableBool legacyLinesBase;
    private IEditableBool legacyLinesCap;
    private IEditableBool legacyLinesUnder;
    private IEditableBool legacyLinesOver;
    private IEditableBool legacyLinesTop;
    private IEditableBool legacyLinesBottom;
    private IEditableBool legacyLinesRight;
    private IEditableBool legacyLinesLeft;
    private IEditableDouble toleranceTextHeight;
    private IEditableInt toleranceTypeID;
    private IFontReferenceCollection toleranceTypes;
    private IEditableDouble toleranceValue1;
    private IEditableDouble toleranceValue2;
    private IEditableInt toleranceDinNum;
    private IEditableString toleranceDinStr;
    public Selection LastSelection;

    public static IDraftingSmartDimensionsManager* Create()
    {
        IDraftingSmartDimensionsManager* self = (IDraftingSmartDimensionsManager*)NativeMemory.AllocZeroed((nuint)sizeof(IDraftingSmartDimensionsManager));
        self->hvpModeAs.Value.SetIsEnabled(true);
        self->hvpAngle.SetIsEnabled(true);
        self->maintainPerpendicularToArcCenter.SetIsEnabled(true);
        self->isLocked.SetIsEnabled(true);
        self->arcSymbolAs.Value.SetIsEnabled(true);
        self->applyToLinearDimension.SetIsEnabled(true);
        self->textOrientationAs.Value.SetIsEnabled(true);
        self->textDirectionAs.Value.SetIsEnabled(true);
        self->witnessVisibleAs.Value.SetIsEnabled(true);
        self->leadersVisibleAs.Value.SetIsEnabled(true);
        self->leaderStyleAs.Value.SetIsEnabled(true);
        self->arrowDirectionAs.Value.SetIsEnabled(true);
        self->angularDirectionAs.Value.SetIsEnabled(true);
        self->tangentDimensionAs.Value.SetIsEnabled(true);
        self->legacySpacingAs.Value.SetIsEnabled(true);
        self->dimensionTextHeight.SetIsEnabled(true);
        self->centeredText.SetIsEnabled(true);
        self->decimalPlaces.SetIsEnabled(true);
        self->dimensionText.SetIsEnabled(true);
        self->toleranceText1.SetIsEnabled(true);
        self->toleranceText2.SetIsEnabled(true);
        self->showWhenDragging.SetIsEnabled(true);
        self->applyToDimensionsAndNotes.SetIsEnabled(true);
        self->toleranceHeightAs.Value.SetIsEnabled(true);
        self->isBold.SetIsEnabled(true);
        self->isItalic.SetIsEnabled(true);
        self->isUnderline.SetIsEnabled(true);
        self->isFilled.SetIsEnabled(true);
        self->horizontalScale.SetIsEnabled(true);
        self->characterSpacing.SetIsEnabled(true);
        self->lineSpacing.SetIsEnabled(true);
        self->ordNegSigns.SetIsEnabled(true);
        self->angularPigTail.SetIsEnabled(true);
        self->pntDimDrag.SetIsEnabled(true);
        self->pntDimAbsolute.SetIsEnabled(true);
        self->coordinateFormatID.SetIsEnabled(true);
        self->fractionalUnitID.SetIsEnabled(true);
        self->scale.SetIsEnabled(true);
        self->leadingZeros.SetIsEnabled(true);
        self->trailingZeros.SetIsEnabled(true);
        self->comma.SetIsEnabled(true);
        self->radiusSymbolID.SetIsEnabled(true);
        self->diameterSymbolID.SetIsEnabled(true);
        self->angleSymbolID.SetIsEnabled(true);
        self->pntDimLabelID.SetIsEnabled(true);
        self->arrowStyleID.SetIsEnabled(true);
        self->arrowStyleFilled.SetIsEnabled(true);
        self->arrowStyleApplyOrdinate.SetIsEnabled(true);
        self->arrowHeight.SetIsEnabled(true);
        self->arrowWidth.SetIsEnabled(true);
        self->witnessGap.SetIsEnabled(true);
        self->witnessExtension.SetIsEnabled(true);
        self->legacySlant.SetIsEnabled(true);
        self->legacyRotation.SetIsEnabled(true);
        self->legacyAspectRatio.SetIsEnabled(true);
        self->legacyCharWidth.SetIsEnabled(true);
        self->legacyExtraSpacing.SetIsEnabled(true);
        self->legacyLinesBase.SetIsEnabled(true);
        self->legacyLinesCap.SetIsEnabled(true);
        self->legacyLinesUnder.SetIsEnabled(true);
        self->legacyLinesOver.SetIsEnabled(true);
        self->legacyLinesTop.SetIsEnabled(true);
        self->legacyLinesBottom.SetIsEnabled(true);
        self->legacyLinesRight.SetIsEnabled(true);
        self->legacyLinesLeft.SetIsEnabled(true);
        self->toleranceTextHeight.SetIsEnabled(true);
        self->toleranceTypeID.SetIsEnabled(true);
        self->toleranceValue1.SetIsEnabled(true);
        self->toleranceValue2.SetIsEnabled(true);
        self->toleranceDinNum.SetIsEnabled(true);
        self->toleranceDinStr.SetIsEnabled(true);
        return self;
    }

    public static void Destroy(IDraftingSmartDimensionsManager* self)
    {
        self->fontReferences.Model.ReleaseObservers();
        self->hvpModeAs.Value.Model.ReleaseObservers();
        self->hvpAngle.Model.ReleaseObservers();
        self->maintainPerpendicularToArcCenter.Model.ReleaseObservers();
        self->isLocked.Model.ReleaseObservers();
        self->arcSymbolAs.Value.Model.ReleaseObservers();
        self->applyToLinearDimension.Model.ReleaseObservers();
        self->textOrientationAs.Value.Model.ReleaseObservers();
        self->textDirectionAs.Value.Model.ReleaseObservers();
        self->witnessVisibleAs.Value.Model.ReleaseObservers();
        self->leadersVisibleAs.Value.Model.ReleaseObservers();
        self->leaderStyleAs.Value.Model.ReleaseObservers();
        self->arrowDirectionAs.Value.Model.ReleaseObservers();
        self->angularDirectionAs.Value.Model.ReleaseObservers();
        self->tangentDimensionAs.Value.Model.ReleaseObservers();
        self->legacySpacingAs.Value.Model.ReleaseObservers();
        self->dimensionTextHeight.Model.ReleaseObservers();
        self->centeredText.Model.ReleaseObservers();
        self->decimalPlaces.Model.ReleaseObservers();
        self->dimensionText.Model.ReleaseObservers();
        self->dimensionText.Release();
        self->toleranceText1.Model.ReleaseObservers();
        self->toleranceText1.Release();
        self->toleranceText2.Model.ReleaseObservers();
        self->toleranceText2.Release();
        self->showWhenDragging.Model.ReleaseObservers();
        self->applyToDimensionsAndNotes.Model.ReleaseObservers();
        self->toleranceHeightAs.Value.Model.ReleaseObservers();
        self->isBold.Model.ReleaseObservers();
        self->isItalic.Model.ReleaseObservers();
        self->isUnderline.Model.ReleaseObservers();
        self->isFilled.Model.ReleaseObservers();
        self->horizontalScale.Model.ReleaseObservers();
        self->characterSpacing.Model.ReleaseObservers();
        self->lineSpacing.Model.ReleaseObservers();
        self->ordNegSigns.Model.ReleaseObservers();
        self->angularPigTail.Model.ReleaseObservers();
        self->pntDimDrag.Model.ReleaseObservers();
        self->pntDimAbsolute.Model.ReleaseObservers();
        self->coordinateFormatID.Model.ReleaseObservers();
        self->coordinateFormats.Model.ReleaseObservers();
        self->fractionalUnitID.Model.ReleaseObservers();
        self->fractionalUnits.Model.ReleaseObservers();
        self->scale.Model.ReleaseObservers();
        self->leadingZeros.Model.ReleaseObservers();
        self->trailingZeros.Model.ReleaseObservers();
        self->comma.Model.ReleaseObservers();
        self->radiusSymbolID.Model.ReleaseObservers();
        self->radiusSymbols.Model.ReleaseObservers();
        self->diameterSymbolID.Model.ReleaseObservers();
        self->diameterSymbols.Model.ReleaseObservers();
        self->angleSymbolID.Model.ReleaseObservers();
        self->angleSymbols.Model.ReleaseObservers();
        self->pntDimLabelID.Model.ReleaseObservers();
        self->pntDimLabels.Model.ReleaseObservers();
        self->arrowStyleID.Model.ReleaseObservers();
        self->arrowStyles.Model.ReleaseObservers();
        self->arrowStyleFilled.Model.ReleaseObservers();
        self->arrowStyleApplyOrdinate.Model.ReleaseObservers();
        self->arrowHeight.Model.ReleaseObservers();
        self->arrowWidth.Model.ReleaseObservers();
        self->witnessGap.Model.ReleaseObservers();
        self->witnessExtension.Model.ReleaseObservers();
        self->legacySlant.Model.ReleaseObservers();
        self->legacyRotation.Model.ReleaseObservers();
        self->legacyAspectRatio.Model.ReleaseObservers();
        self->legacyCharWidth.Model.ReleaseObservers();
        self->legacyExtraSpacing.Model.ReleaseObservers();
        self->legacyLinesBase.Model.ReleaseObservers();
        self->legacyLinesCap.Model.ReleaseObservers();
        self->legacyLinesUnder.Model.ReleaseObservers();
        self->legacyLinesOver.Model.ReleaseObservers();
        self->legacyLinesTop.Model.ReleaseObservers();
        self->legacyLinesBottom.Model.ReleaseObservers();
        self->legacyLinesRight.Model.ReleaseObservers();
        self->legacyLinesLeft.Model.ReleaseObservers();
        self->toleranceTextHeight.Model.ReleaseObservers();
        self->toleranceTypeID.Model.ReleaseObservers();
        self->toleranceTypes.Model.ReleaseObservers();
        self->toleranceValue1.Model.ReleaseObservers();
        self->toleranceValue2.Model.ReleaseObservers();
        self->toleranceDinNum.Model.ReleaseObservers();
        self->toleranceDinStr.Model.ReleaseObservers();
        self->toleranceDinStr.Release();
        self->Model.ReleaseObservers();
        NativeMemory.Free(self);
    }

    public IFontReferenceCollection* GetFontReferences()
    {
        fixed (IFontReferenceCollection* value = &fontReferences)
        {
            return value;
        }
    }

    public IEditableHvpMode* GetHvpModeAs()
    {
        fixed (IEditableHvpMode* value = &hvpModeAs)
        {
            return value;
        }
    }

    public IEditableDouble* GetHvpAngle()
    {
        fixed (IEditableDouble* value = &hvpAngle)
        {
            return value;
        }
    }

    public IEditableBool* GetMaintainPerpendicularToArcCenter()
    {
        fixed (IEditableBool* value = &maintainPerpendicularToArcCenter)
        {
            return value;
        }
    }

    public IEditableBool* GetIsLocked()
    {
        fixed (IEditableBool* value = &isLocked)
        {
            return value;
        }
    }

    public IEditableArcSymbolMethod* GetArcSymbolAs()
    {
        fixed (IEditableArcSymbolMethod* value = &arcSymbolAs)
        {
            return value;
        }
    }

    public IEditableBool* GetApplyToLinearDimension()
    {
        fixed (IEditableBool* value = &applyToLinearDimension)
        {
            return value;
        }
    }

    public IEditableTextOrientation* GetTextOrientationAs()
    {
        fixed (IEditableTextOrientation* value = &textOrientationAs)
        {
            return value;
        }
    }

    public IEditableTextDirection* GetTextDirectionAs()
    {
        fixed (IEditableTextDirection* value = &textDirectionAs)
        {
            return value;
        }
    }

    public IEditableWitnessVisible* GetWitnessVisibleAs()
    {
        fixed (IEditableWitnessVisible* value = &witnessVisibleAs)
        {
            return value;
        }
    }

    public IEditableLeadersVisible* GetLeadersVisibleAs()
    {
        fixed (IEditableLeadersVisible* value = &leadersVisibleAs)
        {
            return value;
        }
    }

    public IEditableLeaderStyle* GetLeaderStyleAs()
    {
        fixed (IEditableLeaderStyle* value = &leaderStyleAs)
        {
            return value;
        }
    }

    public IEditableArrowDirection* GetArrowDirectionAs()
    {
        fixed (IEditableArrowDirection* value = &arrowDirectionAs)
        {
            return value;
        }
    }

    public IEditableAngularDirection* GetAngularDirectionAs()
    {
        fixed (IEditableAngularDirection* value = &angularDirectionAs)
        {
            return value;
        }
    }

    public IEditableTangentDimension* GetTangentDimensionAs()
    {
        fixed (IEditableTangentDimension* value = &tangentDimensionAs)
        {
            return value;
        }
    }

    public IEditableLegacySpacing* GetLegacySpacingAs()
    {
        fixed (IEditableLegacySpacing* value = &legacySpacingAs)
        {
            return value;
        }
    }

    public IEditableDouble* GetDimensionTextHeight()
    {
        fixed (IEditableDouble* value = &dimensionTextHeight)
        {
            return value;
        }
    }

    public IEditableBool* GetCenteredText()
    {
        fixed (IEditableBool* value = &centeredText)
        {
            return value;
        }
    }

    public IEditableInt* GetDecimalPlaces()
    {
        fixed (IEditableInt* value = &decimalPlaces)
        {
            return value;
        }
    }

    public IEditableString* GetDimensionText()
    {
        fixed (IEditableString* value = &dimensionText)
        {
            return value;
        }
    }

    public IEditableString* GetToleranceText1()
    {
        fixed (IEditableString* value = &toleranceText1)
        {
            return value;
        }
    }

    public IEditableString* GetToleranceText2()
    {
        fixed (IEditableString* value = &toleranceText2)
        {
            return value;
        }
    }

    public IEditableBool* GetShowWhenDragging()
    {
        fixed (IEditableBool* value = &showWhenDragging)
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

    public IEditableToleranceHeightMethod* GetToleranceHeightAs()
    {
        fixed (IEditableToleranceHeightMethod* value = &toleranceHeightAs)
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

    public IEditableBool* GetOrdNegSigns()
    {
        fixed (IEditableBool* value = &ordNegSigns)
        {
            return value;
        }
    }

    public IEditableBool* GetAngularPigTail()
    {
        fixed (IEditableBool* value = &angularPigTail)
        {
            return value;
        }
    }

    public IEditableBool* GetPntDimDrag()
    {
        fixed (IEditableBool* value = &pntDimDrag)
        {
            return value;
        }
    }

    public IEditableBool* GetPntDimAbsolute()
    {
        fixed (IEditableBool* value = &pntDimAbsolute)
        {
            return value;
        }
    }

    public IEditableInt* GetCoordinateFormatID()
    {
        fixed (IEditableInt* value = &coordinateFormatID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetCoordinateFormats()
    {
        fixed (IFontReferenceCollection* value = &coordinateFormats)
        {
            return value;
        }
    }

    public IEditableInt* GetFractionalUnitID()
    {
        fixed (IEditableInt* value = &fractionalUnitID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetFractionalUnits()
    {
        fixed (IFontReferenceCollection* value = &fractionalUnits)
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

    public IEditableBool* GetLeadingZeros()
    {
        fixed (IEditableBool* value = &leadingZeros)
        {
            return value;
        }
    }

    public IEditableBool* GetTrailingZeros()
    {
        fixed (IEditableBool* value = &trailingZeros)
        {
            return value;
        }
    }

    public IEditableBool* GetComma()
    {
        fixed (IEditableBool* value = &comma)
        {
            return value;
        }
    }

    public IEditableInt* GetRadiusSymbolID()
    {
        fixed (IEditableInt* value = &radiusSymbolID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetRadiusSymbols()
    {
        fixed (IFontReferenceCollection* value = &radiusSymbols)
        {
            return value;
        }
    }

    public IEditableInt* GetDiameterSymbolID()
    {
        fixed (IEditableInt* value = &diameterSymbolID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetDiameterSymbols()
    {
        fixed (IFontReferenceCollection* value = &diameterSymbols)
        {
            return value;
        }
    }

    public IEditableInt* GetAngleSymbolID()
    {
        fixed (IEditableInt* value = &angleSymbolID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetAngleSymbols()
    {
        fixed (IFontReferenceCollection* value = &angleSymbols)
        {
            return value;
        }
    }

    public IEditableInt* GetPntDimLabelID()
    {
        fixed (IEditableInt* value = &pntDimLabelID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetPntDimLabels()
    {
        fixed (IFontReferenceCollection* value = &pntDimLabels)
        {
            return value;
        }
    }

    public IEditableInt* GetArrowStyleID()
    {
        fixed (IEditableInt* value = &arrowStyleID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetArrowStyles()
    {
        fixed (IFontReferenceCollection* value = &arrowStyles)
        {
            return value;
        }
    }

    public IEditableBool* GetArrowStyleFilled()
    {
        fixed (IEditableBool* value = &arrowStyleFilled)
        {
            return value;
        }
    }

    public IEditableBool* GetArrowStyleApplyOrdinate()
    {
        fixed (IEditableBool* value = &arrowStyleApplyOrdinate)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowHeight()
    {
        fixed (IEditableDouble* value = &arrowHeight)
        {
            return value;
        }
    }

    public IEditableDouble* GetArrowWidth()
    {
        fixed (IEditableDouble* value = &arrowWidth)
        {
            return value;
        }
    }

    public IEditableDouble* GetWitnessGap()
    {
        fixed (IEditableDouble* value = &witnessGap)
        {
            return value;
        }
    }

    public IEditableDouble* GetWitnessExtension()
    {
        fixed (IEditableDouble* value = &witnessExtension)
        {
            return value;
        }
    }

    public IEditableDouble* GetLegacySlant()
    {
        fixed (IEditableDouble* value = &legacySlant)
        {
            return value;
        }
    }

    public IEditableDouble* GetLegacyRotation()
    {
        fixed (IEditableDouble* value = &legacyRotation)
        {
            return value;
        }
    }

    public IEditableDouble* GetLegacyAspectRatio()
    {
        fixed (IEditableDouble* value = &legacyAspectRatio)
        {
            return value;
        }
    }

    public IEditableDouble* GetLegacyCharWidth()
    {
        fixed (IEditableDouble* value = &legacyCharWidth)
        {
            return value;
        }
    }

    public IEditableDouble* GetLegacyExtraSpacing()
    {
        fixed (IEditableDouble* value = &legacyExtraSpacing)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesBase()
    {
        fixed (IEditableBool* value = &legacyLinesBase)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesCap()
    {
        fixed (IEditableBool* value = &legacyLinesCap)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesUnder()
    {
        fixed (IEditableBool* value = &legacyLinesUnder)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesOver()
    {
        fixed (IEditableBool* value = &legacyLinesOver)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesTop()
    {
        fixed (IEditableBool* value = &legacyLinesTop)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesBottom()
    {
        fixed (IEditableBool* value = &legacyLinesBottom)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesRight()
    {
        fixed (IEditableBool* value = &legacyLinesRight)
        {
            return value;
        }
    }

    public IEditableBool* GetLegacyLinesLeft()
    {
        fixed (IEditableBool* value = &legacyLinesLeft)
        {
            return value;
        }
    }

    public IEditableDouble* GetToleranceTextHeight()
    {
        fixed (IEditableDouble* value = &toleranceTextHeight)
        {
            return value;
        }
    }

    public IEditableInt* GetToleranceTypeID()
    {
        fixed (IEditableInt* value = &toleranceTypeID)
        {
            return value;
        }
    }

    public IFontReferenceCollection* GetToleranceTypes()
    {
        fixed (IFontReferenceCollection* value = &toleranceTypes)
        {
            return value;
        }
    }

    public IEditableDouble* GetToleranceValue1()
    {
        fixed (IEditableDouble* value = &toleranceValue1)
        {
            return value;
        }
    }

    public IEditableDouble* GetToleranceValue2()
    {
        fixed (IEditableDouble* value = &toleranceValue2)
        {
            return value;
        }
    }

    public IEditableInt* GetToleranceDinNum()
    {
        fixed (IEditableInt* value = &toleranceDinNum)
        {
            return value;
        }
    }

    public IEditableString* GetToleranceDinStr()
    {
        fixed (IEditableString* value = &toleranceDinStr)
        {
            return value;
        }
    }

    public void SelectTrueType()
    {
        LastSelection = Selection.SelectTrueType;
        Model.NotifyChanged();
    }

    public void SelectDimensionTextHeight()
    {
        LastSelection = Selection.SelectDimensionTextHeight;
        Model.NotifyChanged();
    }

    public void DimensionAddSymbol()
    {
        LastSelection = Selection.DimensionAddSymbol;
        Model.NotifyChanged();
    }

    public void ToleranceText1AddSymbol()
    {
        LastSelection = Selection.ToleranceText1AddSymbol;
        Model.NotifyChanged();
    }

    public void ToleranceText2AddSymbol()
    {
        LastSelection = Selection.ToleranceText2AddSymbol;
        Model.NotifyChanged();
    }

    public void ResetText()
    {
        LastSelection = Selection.ResetText;
        Model.NotifyChanged();
    }

    public void FlipSweep()
    {
        LastSelection = Selection.FlipSweep;
        Model.NotifyChanged();
    }

    public void DisplayGroup()
    {
        LastSelection = Selection.DisplayGroup;
        Model.NotifyChanged();
    }

    public void FlipDirection()
    {
        LastSelection = Selection.FlipDirection;
        Model.NotifyChanged();
    }

    public void Factors()
    {
        LastSelection = Selection.Factors;
        Model.NotifyChanged();
    }

    public enum Selection
    {
        None,
        SelectTrueType,
        SelectDimensionTextHeight,
        DimensionAddSymbol,
        ToleranceText1AddSymbol,
        ToleranceText2AddSymbol,
        ResetText,
        FlipSweep,
        DisplayGroup,
        FlipDirection,
        Factors,
    }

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
