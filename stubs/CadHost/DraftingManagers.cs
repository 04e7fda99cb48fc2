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
