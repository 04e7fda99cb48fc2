/*
 * Wraps a native smart-dimension manager as a bindable dialog view model. The constructor reads
 * one native editable value or collection per setting from the manager pointer and stores each one
 * in a managed wrapper behind a property. Every property setter runs the same steps: it gives the
 * base class a setter lambda for non-null values, swaps the backing field, raises PropertyChanged,
 * and then disposes the wrapper it replaced. Ten commands forward button actions to
 * RawNativeModel, which is read from the base when each command runs. Nested editor classes wrap
 * single native values, and nested enums define int codes with explicit values.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using System.Xml.Serialization;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
  /// <summary>
  /// Every public property here has a private setter, so a stored wrapper can be replaced only by
  /// this class or by the lambdas it passes to base-class registration helpers. Each replacement
  /// disposes the wrapper it displaces.
  /// </summary>
  public class DraftingSmartDimensionsManagerViewModel : DialogViewModelBase9
  {
    /// <summary>
    /// Becomes true the first time Dispose runs with disposing true, so OnDispose runs once per
    /// instance. This flag is separate from any flag the base class keeps.
    /// </summary>
    private bool m_IsDisposed = false;

    #region Dependent members
    /// <summary>
    /// All backing fields start null and are filled only through their property setters, which the
    /// constructor calls once per setting. The ProxyCollectionBase fields hold lists that come from
    /// SetFontReferenceCollection. The Editable*ViewModel fields hold one native value each.
    /// </summary>
    private ProxyCollectionBase m_FontReferences = null;
    /// <summary>
    /// The enum-style wrappers, which are the fields ending in "As", use the nested editor classes
    /// declared at the bottom of this class. Plain numbers, flags and text use the shared
    /// EditableDouble/Bool/Int/String view models.
    /// </summary>
    private EditableHvpModeViewModel m_HvpModeAs = null;
    private EditableDoubleViewModel m_HvpAngle = null;
    private EditableBoolViewModel m_MaintainPerpendicularToArcCenter = null;
    private EditableBoolViewModel m_IsLocked = null;
    private EditableArcSymbolMethodViewModel m_ArcSymbolAs = null;
    private EditableBoolViewModel m_ApplyToLinearDimension = null;
    private EditableTextOrientationViewModel m_TextOrientationAs = null;
    private EditableTextDirectionViewModel m_TextDirectionAs = null;
    private EditableWitnessVisibleViewModel m_WitnessVisibleAs = null;
    private EditableLeadersVisibleViewModel m_LeadersVisibleAs = null;
    private EditableLeaderStyleViewModel m_LeaderStyleAs = null;
    private EditableArrowDirectionViewModel m_ArrowDirectionAs = null;
    private EditableAngularDirectionViewModel m_AngularDirectionAs = null;
    private EditableTangentDimensionViewModel m_TangentDimensionAs = null;
    private EditableLegacySpacingViewModel m_LegacySpacingAs = null;
    private EditableDoubleViewModel m_DimensionTextHeight = null;
    private EditableBoolViewModel m_CenteredText = null;
    private EditableIntViewModel m_DecimalPlaces = null;
    private EditableStringViewModel m_DimensionText = null;
    private EditableStringViewModel m_ToleranceText1 = null;
    private EditableStringViewModel m_ToleranceText2 = null;
    private EditableBoolViewModel m_ShowWhenDragging = null;
    private EditableBoolViewModel m_ApplyToDimensionsAndNotes = null;
    private EditableToleranceHeightMethodViewModel m_ToleranceHeightAs = null;
    private EditableBoolViewModel m_IsBold = null;
    private EditableBoolViewModel m_IsItalic = null;
    private EditableBoolViewModel m_IsUnderline = null;
    private EditableBoolViewModel m_IsFilled = null;
    private EditableDoubleViewModel m_HorizontalScale = null;
    private EditableDoubleViewModel m_CharacterSpacing = null;
    private EditableDoubleViewModel m_LineSpacing = null;
    private EditableBoolViewModel m_OrdNegSigns = null;
    private EditableBoolViewModel m_AngularPigTail = null;
    private EditableBoolViewModel m_PntDimDrag = null;
    private EditableBoolViewModel m_PntDimAbsolute = null;
    /// <summary>
    /// From here on, several int ID fields are declared next to a ProxyCollectionBase of the same
    /// family, such as CoordinateFormatID with CoordinateFormats and RadiusSymbolID with
    /// RadiusSymbols. The constructor fills each pair ID first.
    /// </summary>
    private EditableIntViewModel m_CoordinateFormatID = null;
    private ProxyCollectionBase m_CoordinateFormats = null;
    private EditableIntViewModel m_FractionalUnitID = null;
    private ProxyCollectionBase m_FractionalUnits = null;
    private EditableDoubleViewModel m_Scale = null;
    private EditableBoolViewModel m_LeadingZeros = null;
    private EditableBoolViewModel m_TrailingZeros = null;
    private EditableBoolViewModel m_Comma = null;
    private EditableIntViewModel m_RadiusSymbolID = null;
    private ProxyCollectionBase m_RadiusSymbols = null;
    private EditableIntViewModel m_DiameterSymbolID = null;
    private ProxyCollectionBase m_DiameterSymbols = null;
    private EditableIntViewModel m_AngleSymbolID = null;
    private ProxyCollectionBase m_AngleSymbols = null;
    private EditableIntViewModel m_PntDimLabelID = null;
    private ProxyCollectionBase m_PntDimLabels = null;
    private EditableIntViewModel m_ArrowStyleID = null;
    private ProxyCollectionBase m_ArrowStyles = null;
    private EditableBoolViewModel m_ArrowStyleFilled = null;
    private EditableBoolViewModel m_ArrowStyleApplyOrdinate = null;
    private EditableDoubleViewModel m_ArrowHeight = null;
    private EditableDoubleViewModel m_ArrowWidth = null;
    private EditableDoubleViewModel m_WitnessGap = null;
    private EditableDoubleViewModel m_WitnessExtension = null;
    private EditableDoubleViewModel m_LegacySlant = null;
    private EditableDoubleViewModel m_LegacyRotation = null;
    private EditableDoubleViewModel m_LegacyAspectRatio = null;
    private EditableDoubleViewModel m_LegacyCharWidth = null;
    private EditableDoubleViewModel m_LegacyExtraSpacing = null;
    private EditableBoolViewModel m_LegacyLinesBase = null;
    private EditableBoolViewModel m_LegacyLinesCap = null;
    private EditableBoolViewModel m_LegacyLinesUnder = null;
    private EditableBoolViewModel m_LegacyLinesOver = null;
    private EditableBoolViewModel m_LegacyLinesTop = null;
    private EditableBoolViewModel m_LegacyLinesBottom = null;
    private EditableBoolViewModel m_LegacyLinesRight = null;
    private EditableBoolViewModel m_LegacyLinesLeft = null;
    /// <summary>
    /// The tolerance group is the ToleranceText* strings, the height method, the type ID and its
    /// list, two double values, and a Din number/string pair. The constructor fills this group last
    /// before the commands.
    /// </summary>
    private EditableDoubleViewModel m_ToleranceTextHeight = null;
    private EditableIntViewModel m_ToleranceTypeID = null;
    private ProxyCollectionBase m_ToleranceTypes = null;
    private EditableDoubleViewModel m_ToleranceValue1 = null;
    private EditableDoubleViewModel m_ToleranceValue2 = null;
    private EditableIntViewModel m_ToleranceDinNum = null;
    private EditableStringViewModel m_ToleranceDinStr = null;
    #endregion Dependent members

    #region Events

    #endregion Events

    #region Delegate instances

    #endregion Delegate instances

    #region Construction&Destruction
    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one.
    /// </summary>
    public unsafe DraftingSmartDimensionsManagerViewModel( IDraftingSmartDimensionsManager* manager )
      : base( manager )
    {
      // Collections go through SetFontReferenceCollection with a lambda that assigns the property.
      // If the helper passes a value to that lambda, the value reaches the field through the same
      // register, swap, notify and dispose setter as every other property. The same helper and
      // pattern are used for all nine collections in this constructor.
      SetFontReferenceCollection( v => FontReferences = v, manager->GetFontReferences() );
      // Each value setting passes the manager's getter result straight to a new wrapper. The field
      // starts null and the new wrapper is not null, so the setter always sees a change here: it
      // registers, stores the wrapper, and raises one PropertyChanged for this property.
      HvpModeAs = new EditableHvpModeViewModel( manager->GetHvpModeAs() );
      HvpAngle = new EditableDoubleViewModel( manager->GetHvpAngle() );
      MaintainPerpendicularToArcCenter = new EditableBoolViewModel( manager->GetMaintainPerpendicularToArcCenter() );
      IsLocked = new EditableBoolViewModel( manager->GetIsLocked() );
      // The cast is needed because this wrapper's constructor takes the generic IEditableEnum*
      // rather than a manager-specific pointer. As a C# pointer cast it only reinterprets the
      // address and converts no data. The same cast is used for WitnessVisibleAs,
      // LeadersVisibleAs, LeaderStyleAs, TangentDimensionAs, LegacySpacingAs and
      // ToleranceHeightAs.
      ArcSymbolAs = new EditableArcSymbolMethodViewModel( (IEditableEnum*)manager->GetArcSymbolAs() );
      ApplyToLinearDimension = new EditableBoolViewModel( manager->GetApplyToLinearDimension() );
      // The text orientation and direction wrappers take pointer types nested in
      // IDraftingSmartDimensionsManager, so the getter result is passed without a cast. HvpModeAs,
      // ArrowDirectionAs and AngularDirectionAs work the same way.
      TextOrientationAs = new EditableTextOrientationViewModel( manager->GetTextOrientationAs() );
      TextDirectionAs = new EditableTextDirectionViewModel( manager->GetTextDirectionAs() );
      WitnessVisibleAs = new EditableWitnessVisibleViewModel( (IEditableEnum*)manager->GetWitnessVisibleAs() );
      LeadersVisibleAs = new EditableLeadersVisibleViewModel( (IEditableEnum*)manager->GetLeadersVisibleAs() );
      LeaderStyleAs = new EditableLeaderStyleViewModel( (IEditableEnum*)manager->GetLeaderStyleAs() );
      ArrowDirectionAs = new EditableArrowDirectionViewModel( manager->GetArrowDirectionAs() );
      AngularDirectionAs = new EditableAngularDirectionViewModel( manager->GetAngularDirectionAs() );
      TangentDimensionAs = new EditableTangentDimensionViewModel( (IEditableEnum*)manager->GetTangentDimensionAs() );
      LegacySpacingAs = new EditableLegacySpacingViewModel( (IEditableEnum*)manager->GetLegacySpacingAs() );
      // Double, bool, int and string settings all use the shared Editable*ViewModel types. The
      // wrapper type must match the getter's pointer type, because each constructor receives the
      // native pointer unchanged.
      DimensionTextHeight = new EditableDoubleViewModel( manager->GetDimensionTextHeight() );
      CenteredText = new EditableBoolViewModel( manager->GetCenteredText() );
      DecimalPlaces = new EditableIntViewModel( manager->GetDecimalPlaces() );
      DimensionText = new EditableStringViewModel( manager->GetDimensionText() );
      ToleranceText1 = new EditableStringViewModel( manager->GetToleranceText1() );
      ToleranceText2 = new EditableStringViewModel( manager->GetToleranceText2() );
      ShowWhenDragging = new EditableBoolViewModel( manager->GetShowWhenDragging() );
      ApplyToDimensionsAndNotes = new EditableBoolViewModel( manager->GetApplyToDimensionsAndNotes() );
      ToleranceHeightAs = new EditableToleranceHeightMethodViewModel( (IEditableEnum*)manager->GetToleranceHeightAs() );
      IsBold = new EditableBoolViewModel( manager->GetIsBold() );
      IsItalic = new EditableBoolViewModel( manager->GetIsItalic() );
      IsUnderline = new EditableBoolViewModel( manager->GetIsUnderline() );
      IsFilled = new EditableBoolViewModel( manager->GetIsFilled() );
      HorizontalScale = new EditableDoubleViewModel( manager->GetHorizontalScale() );
      CharacterSpacing = new EditableDoubleViewModel( manager->GetCharacterSpacing() );
      LineSpacing = new EditableDoubleViewModel( manager->GetLineSpacing() );
      OrdNegSigns = new EditableBoolViewModel( manager->GetOrdNegSigns() );
      AngularPigTail = new EditableBoolViewModel( manager->GetAngularPigTail() );
      PntDimDrag = new EditableBoolViewModel( manager->GetPntDimDrag() );
      PntDimAbsolute = new EditableBoolViewModel( manager->GetPntDimAbsolute() );
      // The ID wrapper is created before its collection in every ID/collection pair below. The two
      // are separate properties, and nothing here links them beyond that order.
      CoordinateFormatID = new EditableIntViewModel( manager->GetCoordinateFormatID() );
      SetFontReferenceCollection( v => CoordinateFormats = v, manager->GetCoordinateFormats() );
      FractionalUnitID = new EditableIntViewModel( manager->GetFractionalUnitID() );
      SetFontReferenceCollection( v => FractionalUnits = v, manager->GetFractionalUnits() );
      Scale = new EditableDoubleViewModel( manager->GetScale() );
      LeadingZeros = new EditableBoolViewModel( manager->GetLeadingZeros() );
      TrailingZeros = new EditableBoolViewModel( manager->GetTrailingZeros() );
      Comma = new EditableBoolViewModel( manager->GetComma() );
      RadiusSymbolID = new EditableIntViewModel( manager->GetRadiusSymbolID() );
      SetFontReferenceCollection( v => RadiusSymbols = v, manager->GetRadiusSymbols() );
      DiameterSymbolID = new EditableIntViewModel( manager->GetDiameterSymbolID() );
      SetFontReferenceCollection( v => DiameterSymbols = v, manager->GetDiameterSymbols() );
      AngleSymbolID = new EditableIntViewModel( manager->GetAngleSymbolID() );
      SetFontReferenceCollection( v => AngleSymbols = v, manager->GetAngleSymbols() );
      PntDimLabelID = new EditableIntViewModel( manager->GetPntDimLabelID() );
      SetFontReferenceCollection( v => PntDimLabels = v, manager->GetPntDimLabels() );
      ArrowStyleID = new EditableIntViewModel( manager->GetArrowStyleID() );
      SetFontReferenceCollection( v => ArrowStyles = v, manager->GetArrowStyles() );
      ArrowStyleFilled = new EditableBoolViewModel( manager->GetArrowStyleFilled() );
      ArrowStyleApplyOrdinate = new EditableBoolViewModel( manager->GetArrowStyleApplyOrdinate() );
      ArrowHeight = new EditableDoubleViewModel( manager->GetArrowHeight() );
      ArrowWidth = new EditableDoubleViewModel( manager->GetArrowWidth() );
      WitnessGap = new EditableDoubleViewModel( manager->GetWitnessGap() );
      WitnessExtension = new EditableDoubleViewModel( manager->GetWitnessExtension() );
      LegacySlant = new EditableDoubleViewModel( manager->GetLegacySlant() );
      LegacyRotation = new EditableDoubleViewModel( manager->GetLegacyRotation() );
      LegacyAspectRatio = new EditableDoubleViewModel( manager->GetLegacyAspectRatio() );
      LegacyCharWidth = new EditableDoubleViewModel( manager->GetLegacyCharWidth() );
      LegacyExtraSpacing = new EditableDoubleViewModel( manager->GetLegacyExtraSpacing() );
      LegacyLinesBase = new EditableBoolViewModel( manager->GetLegacyLinesBase() );
      LegacyLinesCap = new EditableBoolViewModel( manager->GetLegacyLinesCap() );
      LegacyLinesUnder = new EditableBoolViewModel( manager->GetLegacyLinesUnder() );
      LegacyLinesOver = new EditableBoolViewModel( manager->GetLegacyLinesOver() );
      LegacyLinesTop = new EditableBoolViewModel( manager->GetLegacyLinesTop() );
      LegacyLinesBottom = new EditableBoolViewModel( manager->GetLegacyLinesBottom() );
      LegacyLinesRight = new EditableBoolViewModel( manager->GetLegacyLinesRight() );
      LegacyLinesLeft = new EditableBoolViewModel( manager->GetLegacyLinesLeft() );
      ToleranceTextHeight = new EditableDoubleViewModel( manager->GetToleranceTextHeight() );
      // ToleranceTypeID and ToleranceTypes follow the same ID-then-collection order as the symbol
      // and format pairs above.
      ToleranceTypeID = new EditableIntViewModel( manager->GetToleranceTypeID() );
      SetFontReferenceCollection( v => ToleranceTypes = v, manager->GetToleranceTypes() );
      ToleranceValue1 = new EditableDoubleViewModel( manager->GetToleranceValue1() );
      ToleranceValue2 = new EditableDoubleViewModel( manager->GetToleranceValue2() );
      ToleranceDinNum = new EditableIntViewModel( manager->GetToleranceDinNum() );
      ToleranceDinStr = new EditableStringViewModel( manager->GetToleranceDinStr() );
      // Commands are created after every value property exists. Each lambda ignores its parameter
      // and dereferences RawNativeModel when the command runs, not when it is created. The manager
      // pointer given to this constructor is therefore not captured; the call goes to whatever
      // native model the base exposes at that moment.
      SelectTrueTypeCommand = new DelegateCommand<object>( parameter => RawNativeModel->SelectTrueType() );
      SelectDimensionTextHeightCommand = new DelegateCommand<object>( parameter => RawNativeModel->SelectDimensionTextHeight() );
      DimensionAddSymbolCommand = new DelegateCommand<object>( parameter => RawNativeModel->DimensionAddSymbol() );
      ToleranceText1AddSymbolCommand = new DelegateCommand<object>( parameter => RawNativeModel->ToleranceText1AddSymbol() );
      ToleranceText2AddSymbolCommand = new DelegateCommand<object>( parameter => RawNativeModel->ToleranceText2AddSymbol() );
      // Each of these commands makes exactly one parameterless native call. Any change it causes
      // to the values must come back through the native editable objects, because nothing in these
      // lambdas touches the managed properties.
      ResetTextCommand = new DelegateCommand<object>( parameter => RawNativeModel->ResetText() );
      FlipSweepCommand = new DelegateCommand<object>( parameter => RawNativeModel->FlipSweep() );
      DisplayGroupCommand = new DelegateCommand<object>( parameter => RawNativeModel->DisplayGroup() );
      FlipDirectionCommand = new DelegateCommand<object>( parameter => RawNativeModel->FlipDirection() );
      FactorsCommand = new DelegateCommand<object>( parameter => RawNativeModel->Factors() );
    }

    /// <summary>
    /// The attribute marks this override for corrupted-state exception handling in the .NET
    /// Framework runtime. The marshaling attribute on the parameter gives the bool a one-byte
    /// representation at any native boundary.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
      // With disposing true, the guard lets OnDispose run at most once, and the finally makes
      // base.Dispose(true) run on every such call, even if OnDispose throws. For example, two
      // Dispose(true) calls run OnDispose once and base.Dispose(true) twice.
      if ( disposing )
      {
        try
        {
          // The flag is set before OnDispose runs. If OnDispose throws, the instance still counts
          // as disposed and a retry will not run OnDispose again.
          if ( !m_IsDisposed )
          {
            m_IsDisposed = true;
            OnDispose();
          }
        }
        finally
        {
          // Base disposal always runs after the local step, so anything the base releases is still
          // available while OnDispose runs.
          base.Dispose( true );
        }
      }
      else
      {
        // The disposing-false path does not touch m_IsDisposed or OnDispose; it only forwards
        // false to the base. Its try block is empty, so the finally runs base.Dispose(false)
        // unconditionally.
        try
        {
        }
        finally
        {
          base.Dispose( false );
        }
      }
    }
    
    /// <summary>
    /// This is the class-specific cleanup hook, reached only from Dispose(true) under the
    /// m_IsDisposed guard. Its body is empty, so the stored wrappers are released only by their own
    /// property setters or by the base.
    /// </summary>
    private void OnDispose()
    {
      
    }
    #endregion Construction&Destruction

    #region Public methods

    #endregion Public methods

    #region Event Handlers

    #endregion Event Handlers

    #region Virtual methods

    #endregion Virtual methods

    #region Helper methods

    #endregion Helper methods

    #region Command handlers and commands

    /// <summary>
    /// Shows the setter sequence every property in this class repeats. Assigning A while the field
    /// is null registers, stores A, and raises the notification with nothing to dispose. Assigning
    /// B then stores B, notifies, and disposes A. Assigning null skips registration, stores null,
    /// notifies, and disposes B.
    /// </summary>
    public ProxyCollectionBase FontReferences
    {
      get { return m_FontReferences; }
      private set
      {
        if ( value != null )
        {
          // Registration comes before the change check, so it runs on every non-null assignment,
          // including reassigning the instance already stored. Null is never registered. The
          // lambda passed in assigns this same property, which gives the base a way to set it
          // later.
          RegisterFontReferenceCollectionProperty( v => FontReferences = v );
        }
        // Assigning the stored value again skips both notification and disposal, so the setter
        // never disposes a wrapper it is still holding.
        if ( m_FontReferences != value )
        {
          // The old value is kept in a local so the field and listeners can move to the new value
          // before the old one is torn down.
          var disposeValue = m_FontReferences;
          m_FontReferences = value;
          // The notification is raised before disposal, so bindings re-read the property while the
          // replaced collection is still alive.
          RaisePropertyChanged( "FontReferences" );
          if ( disposeValue != null )
          {
            // Disposing here makes this view model the owner of every collection it stores:
            // replacing or clearing the property ends the old object's life. Code outside this
            // class must not keep using a collection after it has been replaced.
            disposeValue.Dispose();
          }
        }
        // GC.KeepAlive keeps this view model reachable until the end of the setter, so it cannot
        // be finalized during a swap.
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Wraps the manager's GetHvpModeAs value. Registration uses RegisterHvpModeProperty; otherwise
    /// the setter follows the FontReferences steps. Clearing it to null disposes the stored
    /// EditableHvpModeViewModel.
    /// </summary>
    public EditableHvpModeViewModel HvpModeAs
    {
      get { return m_HvpModeAs; }
      private set
      {
        if ( value != null )
        {
          RegisterHvpModeProperty( v => HvpModeAs = v );
        }
        if ( m_HvpModeAs != value )
        {
          var disposeValue = m_HvpModeAs;
          m_HvpModeAs = value;
          RaisePropertyChanged( "HvpModeAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double-valued angle taken from GetHvpAngle. It registers with RegisterDoubleProperty, the
    /// same helper used by every EditableDoubleViewModel property here.
    /// </summary>
    public EditableDoubleViewModel HvpAngle
    {
      get { return m_HvpAngle; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => HvpAngle = v );
        }
        if ( m_HvpAngle != value )
        {
          var disposeValue = m_HvpAngle;
          m_HvpAngle = value;
          RaisePropertyChanged( "HvpAngle" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool setting from GetMaintainPerpendicularToArcCenter, registered through
    /// RegisterBoolProperty. The notification name is a string literal and must stay equal to the
    /// property name for bindings to refresh.
    /// </summary>
    public EditableBoolViewModel MaintainPerpendicularToArcCenter
    {
      get { return m_MaintainPerpendicularToArcCenter; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => MaintainPerpendicularToArcCenter = v );
        }
        if ( m_MaintainPerpendicularToArcCenter != value )
        {
          var disposeValue = m_MaintainPerpendicularToArcCenter;
          m_MaintainPerpendicularToArcCenter = value;
          RaisePropertyChanged( "MaintainPerpendicularToArcCenter" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper from GetIsLocked. Replacing it with a different instance disposes the old
    /// EditableBoolViewModel after listeners have been told of the change.
    /// </summary>
    public EditableBoolViewModel IsLocked
    {
      get { return m_IsLocked; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => IsLocked = v );
        }
        if ( m_IsLocked != value )
        {
          var disposeValue = m_IsLocked;
          m_IsLocked = value;
          RaisePropertyChanged( "IsLocked" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Wraps the IEditableEnum pointer cast from GetArcSymbolAs and registers through
    /// RegisterArcSymbolMethodProperty. This property's setter is the only place its old
    /// EditableArcSymbolMethodViewModel is disposed.
    /// </summary>
    public EditableArcSymbolMethodViewModel ArcSymbolAs
    {
      get { return m_ArcSymbolAs; }
      private set
      {
        if ( value != null )
        {
          RegisterArcSymbolMethodProperty( v => ArcSymbolAs = v );
        }
        if ( m_ArcSymbolAs != value )
        {
          var disposeValue = m_ArcSymbolAs;
          m_ArcSymbolAs = value;
          RaisePropertyChanged( "ArcSymbolAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool from GetApplyToLinearDimension. Reassigning the same wrapper still calls
    /// RegisterBoolProperty, because registration runs before the equality check.
    /// </summary>
    public EditableBoolViewModel ApplyToLinearDimension
    {
      get { return m_ApplyToLinearDimension; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => ApplyToLinearDimension = v );
        }
        if ( m_ApplyToLinearDimension != value )
        {
          var disposeValue = m_ApplyToLinearDimension;
          m_ApplyToLinearDimension = value;
          RaisePropertyChanged( "ApplyToLinearDimension" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Holds the EditableTextOrientationViewModel built from the manager-specific orientation
    /// pointer. The setter registers through RegisterTextOrientationProperty before swapping.
    /// </summary>
    public EditableTextOrientationViewModel TextOrientationAs
    {
      get { return m_TextOrientationAs; }
      private set
      {
        if ( value != null )
        {
          RegisterTextOrientationProperty( v => TextOrientationAs = v );
        }
        if ( m_TextOrientationAs != value )
        {
          var disposeValue = m_TextOrientationAs;
          m_TextOrientationAs = value;
          RaisePropertyChanged( "TextOrientationAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The text direction wrapper uses RegisterTextDirectionProperty. A null assignment skips
    /// registration but still clears the field, notifies, and disposes the previous wrapper.
    /// </summary>
    public EditableTextDirectionViewModel TextDirectionAs
    {
      get { return m_TextDirectionAs; }
      private set
      {
        if ( value != null )
        {
          RegisterTextDirectionProperty( v => TextDirectionAs = v );
        }
        if ( m_TextDirectionAs != value )
        {
          var disposeValue = m_TextDirectionAs;
          m_TextDirectionAs = value;
          RaisePropertyChanged( "TextDirectionAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Witness visibility wrapper built from a cast IEditableEnum pointer. It registers with
    /// RegisterWitnessVisibleProperty and disposes any wrapper it replaces.
    /// </summary>
    public EditableWitnessVisibleViewModel WitnessVisibleAs
    {
      get { return m_WitnessVisibleAs; }
      private set
      {
        if ( value != null )
        {
          RegisterWitnessVisibleProperty( v => WitnessVisibleAs = v );
        }
        if ( m_WitnessVisibleAs != value )
        {
          var disposeValue = m_WitnessVisibleAs;
          m_WitnessVisibleAs = value;
          RaisePropertyChanged( "WitnessVisibleAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Leader visibility wrapper, also built from a cast IEditableEnum pointer. Its setter pairs
    /// with RegisterLeadersVisibleProperty and follows the same swap, notify, dispose order.
    /// </summary>
    public EditableLeadersVisibleViewModel LeadersVisibleAs
    {
      get { return m_LeadersVisibleAs; }
      private set
      {
        if ( value != null )
        {
          RegisterLeadersVisibleProperty( v => LeadersVisibleAs = v );
        }
        if ( m_LeadersVisibleAs != value )
        {
          var disposeValue = m_LeadersVisibleAs;
          m_LeadersVisibleAs = value;
          RaisePropertyChanged( "LeadersVisibleAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Leader style wrapper registered with RegisterLeaderStyleProperty. The old value is disposed
    /// only after PropertyChanged, so a handler can still read it during the notification.
    /// </summary>
    public EditableLeaderStyleViewModel LeaderStyleAs
    {
      get { return m_LeaderStyleAs; }
      private set
      {
        if ( value != null )
        {
          RegisterLeaderStyleProperty( v => LeaderStyleAs = v );
        }
        if ( m_LeaderStyleAs != value )
        {
          var disposeValue = m_LeaderStyleAs;
          m_LeaderStyleAs = value;
          RaisePropertyChanged( "LeaderStyleAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Arrow direction wrapper from a manager-specific pointer, needing no cast. It registers
    /// through RegisterArrowDirectionProperty.
    /// </summary>
    public EditableArrowDirectionViewModel ArrowDirectionAs
    {
      get { return m_ArrowDirectionAs; }
      private set
      {
        if ( value != null )
        {
          RegisterArrowDirectionProperty( v => ArrowDirectionAs = v );
        }
        if ( m_ArrowDirectionAs != value )
        {
          var disposeValue = m_ArrowDirectionAs;
          m_ArrowDirectionAs = value;
          RaisePropertyChanged( "ArrowDirectionAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Angular direction wrapper registered with RegisterAngularDirectionProperty. The FlipSweep
    /// and FlipDirection commands call the native model and never assign this property themselves.
    /// </summary>
    public EditableAngularDirectionViewModel AngularDirectionAs
    {
      get { return m_AngularDirectionAs; }
      private set
      {
        if ( value != null )
        {
          RegisterAngularDirectionProperty( v => AngularDirectionAs = v );
        }
        if ( m_AngularDirectionAs != value )
        {
          var disposeValue = m_AngularDirectionAs;
          m_AngularDirectionAs = value;
          RaisePropertyChanged( "AngularDirectionAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Tangent dimension wrapper created from a cast IEditableEnum pointer. The setter calls
    /// RegisterTangentDimensionProperty whenever the value is not null.
    /// </summary>
    public EditableTangentDimensionViewModel TangentDimensionAs
    {
      get { return m_TangentDimensionAs; }
      private set
      {
        if ( value != null )
        {
          RegisterTangentDimensionProperty( v => TangentDimensionAs = v );
        }
        if ( m_TangentDimensionAs != value )
        {
          var disposeValue = m_TangentDimensionAs;
          m_TangentDimensionAs = value;
          RaisePropertyChanged( "TangentDimensionAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy spacing wrapper from a cast IEditableEnum pointer, registered with
    /// RegisterLegacySpacingProperty.
    /// </summary>
    public EditableLegacySpacingViewModel LegacySpacingAs
    {
      get { return m_LegacySpacingAs; }
      private set
      {
        if ( value != null )
        {
          RegisterLegacySpacingProperty( v => LegacySpacingAs = v );
        }
        if ( m_LegacySpacingAs != value )
        {
          var disposeValue = m_LegacySpacingAs;
          m_LegacySpacingAs = value;
          RaisePropertyChanged( "LegacySpacingAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Dimension text height as a double wrapper. The SelectDimensionTextHeight command calls the
    /// native model directly, so any height it chooses comes back through this wrapper's native
    /// value, not through this setter.
    /// </summary>
    public EditableDoubleViewModel DimensionTextHeight
    {
      get { return m_DimensionTextHeight; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => DimensionTextHeight = v );
        }
        if ( m_DimensionTextHeight != value )
        {
          var disposeValue = m_DimensionTextHeight;
          m_DimensionTextHeight = value;
          RaisePropertyChanged( "DimensionTextHeight" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper for centred text from GetCenteredText; it uses the standard bool registration
    /// and the standard disposal of the replaced value.
    /// </summary>
    public EditableBoolViewModel CenteredText
    {
      get { return m_CenteredText; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => CenteredText = v );
        }
        if ( m_CenteredText != value )
        {
          var disposeValue = m_CenteredText;
          m_CenteredText = value;
          RaisePropertyChanged( "CenteredText" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int wrapper from GetDecimalPlaces, registered through RegisterIntProperty. The ID properties
    /// below and ToleranceDinNum use the same helper.
    /// </summary>
    public EditableIntViewModel DecimalPlaces
    {
      get { return m_DecimalPlaces; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => DecimalPlaces = v );
        }
        if ( m_DecimalPlaces != value )
        {
          var disposeValue = m_DecimalPlaces;
          m_DecimalPlaces = value;
          RaisePropertyChanged( "DecimalPlaces" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// String wrapper for the dimension text. DimensionAddSymbol and ResetText act on the native
    /// model, and this setter runs only when the wrapper object itself is replaced.
    /// </summary>
    public EditableStringViewModel DimensionText
    {
      get { return m_DimensionText; }
      private set
      {
        if ( value != null )
        {
          RegisterStringProperty( v => DimensionText = v );
        }
        if ( m_DimensionText != value )
        {
          var disposeValue = m_DimensionText;
          m_DimensionText = value;
          RaisePropertyChanged( "DimensionText" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// First tolerance text string; ToleranceText1AddSymbolCommand is its matching native action.
    /// It registers through RegisterStringProperty.
    /// </summary>
    public EditableStringViewModel ToleranceText1
    {
      get { return m_ToleranceText1; }
      private set
      {
        if ( value != null )
        {
          RegisterStringProperty( v => ToleranceText1 = v );
        }
        if ( m_ToleranceText1 != value )
        {
          var disposeValue = m_ToleranceText1;
          m_ToleranceText1 = value;
          RaisePropertyChanged( "ToleranceText1" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Second tolerance text string, with ToleranceText2AddSymbolCommand as its native action. Its
    /// setter is identical to ToleranceText1's apart from the field and the notification name.
    /// </summary>
    public EditableStringViewModel ToleranceText2
    {
      get { return m_ToleranceText2; }
      private set
      {
        if ( value != null )
        {
          RegisterStringProperty( v => ToleranceText2 = v );
        }
        if ( m_ToleranceText2 != value )
        {
          var disposeValue = m_ToleranceText2;
          m_ToleranceText2 = value;
          RaisePropertyChanged( "ToleranceText2" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool from GetShowWhenDragging. Like the other bool settings, the value itself lives in the
    /// wrapper; this property changes only when a different wrapper is stored.
    /// </summary>
    public EditableBoolViewModel ShowWhenDragging
    {
      get { return m_ShowWhenDragging; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => ShowWhenDragging = v );
        }
        if ( m_ShowWhenDragging != value )
        {
          var disposeValue = m_ShowWhenDragging;
          m_ShowWhenDragging = value;
          RaisePropertyChanged( "ShowWhenDragging" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool from GetApplyToDimensionsAndNotes, registered with RegisterBoolProperty and disposed on
    /// replacement.
    /// </summary>
    public EditableBoolViewModel ApplyToDimensionsAndNotes
    {
      get { return m_ApplyToDimensionsAndNotes; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => ApplyToDimensionsAndNotes = v );
        }
        if ( m_ApplyToDimensionsAndNotes != value )
        {
          var disposeValue = m_ApplyToDimensionsAndNotes;
          m_ApplyToDimensionsAndNotes = value;
          RaisePropertyChanged( "ApplyToDimensionsAndNotes" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Tolerance height method wrapper from a cast IEditableEnum pointer, registered through
    /// RegisterToleranceHeightMethodProperty.
    /// </summary>
    public EditableToleranceHeightMethodViewModel ToleranceHeightAs
    {
      get { return m_ToleranceHeightAs; }
      private set
      {
        if ( value != null )
        {
          RegisterToleranceHeightMethodProperty( v => ToleranceHeightAs = v );
        }
        if ( m_ToleranceHeightAs != value )
        {
          var disposeValue = m_ToleranceHeightAs;
          m_ToleranceHeightAs = value;
          RaisePropertyChanged( "ToleranceHeightAs" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Font style flag from GetIsBold. IsItalic, IsUnderline and IsFilled below are separate
    /// wrappers with identical setters.
    /// </summary>
    public EditableBoolViewModel IsBold
    {
      get { return m_IsBold; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => IsBold = v );
        }
        if ( m_IsBold != value )
        {
          var disposeValue = m_IsBold;
          m_IsBold = value;
          RaisePropertyChanged( "IsBold" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Italic flag wrapper; its setter follows the shared bool registration and swap steps.
    /// </summary>
    public EditableBoolViewModel IsItalic
    {
      get { return m_IsItalic; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => IsItalic = v );
        }
        if ( m_IsItalic != value )
        {
          var disposeValue = m_IsItalic;
          m_IsItalic = value;
          RaisePropertyChanged( "IsItalic" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Underline flag wrapper; it is disposed when replaced or set to null.
    /// </summary>
    public EditableBoolViewModel IsUnderline
    {
      get { return m_IsUnderline; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => IsUnderline = v );
        }
        if ( m_IsUnderline != value )
        {
          var disposeValue = m_IsUnderline;
          m_IsUnderline = value;
          RaisePropertyChanged( "IsUnderline" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Fill flag wrapper from GetIsFilled; it uses the same pattern as the other font style flags.
    /// </summary>
    public EditableBoolViewModel IsFilled
    {
      get { return m_IsFilled; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => IsFilled = v );
        }
        if ( m_IsFilled != value )
        {
          var disposeValue = m_IsFilled;
          m_IsFilled = value;
          RaisePropertyChanged( "IsFilled" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for horizontal scale, registered through RegisterDoubleProperty before any
    /// swap.
    /// </summary>
    public EditableDoubleViewModel HorizontalScale
    {
      get { return m_HorizontalScale; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => HorizontalScale = v );
        }
        if ( m_HorizontalScale != value )
        {
          var disposeValue = m_HorizontalScale;
          m_HorizontalScale = value;
          RaisePropertyChanged( "HorizontalScale" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for character spacing. Reassigning the stored instance re-registers it but
    /// raises no notification.
    /// </summary>
    public EditableDoubleViewModel CharacterSpacing
    {
      get { return m_CharacterSpacing; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => CharacterSpacing = v );
        }
        if ( m_CharacterSpacing != value )
        {
          var disposeValue = m_CharacterSpacing;
          m_CharacterSpacing = value;
          RaisePropertyChanged( "CharacterSpacing" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for line spacing, from GetLineSpacing.
    /// </summary>
    public EditableDoubleViewModel LineSpacing
    {
      get { return m_LineSpacing; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LineSpacing = v );
        }
        if ( m_LineSpacing != value )
        {
          var disposeValue = m_LineSpacing;
          m_LineSpacing = value;
          RaisePropertyChanged( "LineSpacing" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper read from GetOrdNegSigns; the setter is the standard bool form.
    /// </summary>
    public EditableBoolViewModel OrdNegSigns
    {
      get { return m_OrdNegSigns; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => OrdNegSigns = v );
        }
        if ( m_OrdNegSigns != value )
        {
          var disposeValue = m_OrdNegSigns;
          m_OrdNegSigns = value;
          RaisePropertyChanged( "OrdNegSigns" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper read from GetAngularPigTail; the old wrapper is disposed after the change
    /// notification.
    /// </summary>
    public EditableBoolViewModel AngularPigTail
    {
      get { return m_AngularPigTail; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => AngularPigTail = v );
        }
        if ( m_AngularPigTail != value )
        {
          var disposeValue = m_AngularPigTail;
          m_AngularPigTail = value;
          RaisePropertyChanged( "AngularPigTail" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper read from GetPntDimDrag, registered through RegisterBoolProperty.
    /// </summary>
    public EditableBoolViewModel PntDimDrag
    {
      get { return m_PntDimDrag; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => PntDimDrag = v );
        }
        if ( m_PntDimDrag != value )
        {
          var disposeValue = m_PntDimDrag;
          m_PntDimDrag = value;
          RaisePropertyChanged( "PntDimDrag" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper read from GetPntDimAbsolute; the sequence is the same as PntDimDrag's.
    /// </summary>
    public EditableBoolViewModel PntDimAbsolute
    {
      get { return m_PntDimAbsolute; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => PntDimAbsolute = v );
        }
        if ( m_PntDimAbsolute != value )
        {
          var disposeValue = m_PntDimAbsolute;
          m_PntDimAbsolute = value;
          RaisePropertyChanged( "PntDimAbsolute" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int wrapper from GetCoordinateFormatID, stored beside the CoordinateFormats collection. The
    /// two are set and disposed independently.
    /// </summary>
    public EditableIntViewModel CoordinateFormatID
    {
      get { return m_CoordinateFormatID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => CoordinateFormatID = v );
        }
        if ( m_CoordinateFormatID != value )
        {
          var disposeValue = m_CoordinateFormatID;
          m_CoordinateFormatID = value;
          RaisePropertyChanged( "CoordinateFormatID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The collection from GetCoordinateFormats, assigned through SetFontReferenceCollection. Like
    /// every collection here, it registers with RegisterFontReferenceCollectionProperty whatever
    /// list it holds.
    /// </summary>
    public ProxyCollectionBase CoordinateFormats
    {
      get { return m_CoordinateFormats; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => CoordinateFormats = v );
        }
        if ( m_CoordinateFormats != value )
        {
          var disposeValue = m_CoordinateFormats;
          m_CoordinateFormats = value;
          RaisePropertyChanged( "CoordinateFormats" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int wrapper from GetFractionalUnitID, paired by name and construction order with
    /// FractionalUnits.
    /// </summary>
    public EditableIntViewModel FractionalUnitID
    {
      get { return m_FractionalUnitID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => FractionalUnitID = v );
        }
        if ( m_FractionalUnitID != value )
        {
          var disposeValue = m_FractionalUnitID;
          m_FractionalUnitID = value;
          RaisePropertyChanged( "FractionalUnitID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Fractional unit collection; it uses the font-reference registration helper and disposes the
    /// collection it replaces.
    /// </summary>
    public ProxyCollectionBase FractionalUnits
    {
      get { return m_FractionalUnits; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => FractionalUnits = v );
        }
        if ( m_FractionalUnits != value )
        {
          var disposeValue = m_FractionalUnits;
          m_FractionalUnits = value;
          RaisePropertyChanged( "FractionalUnits" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper from GetScale, with the standard double registration.
    /// </summary>
    public EditableDoubleViewModel Scale
    {
      get { return m_Scale; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => Scale = v );
        }
        if ( m_Scale != value )
        {
          var disposeValue = m_Scale;
          m_Scale = value;
          RaisePropertyChanged( "Scale" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper for leading zeros; TrailingZeros and Comma below follow the identical pattern.
    /// </summary>
    public EditableBoolViewModel LeadingZeros
    {
      get { return m_LeadingZeros; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LeadingZeros = v );
        }
        if ( m_LeadingZeros != value )
        {
          var disposeValue = m_LeadingZeros;
          m_LeadingZeros = value;
          RaisePropertyChanged( "LeadingZeros" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper for trailing zeros, from GetTrailingZeros.
    /// </summary>
    public EditableBoolViewModel TrailingZeros
    {
      get { return m_TrailingZeros; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => TrailingZeros = v );
        }
        if ( m_TrailingZeros != value )
        {
          var disposeValue = m_TrailingZeros;
          m_TrailingZeros = value;
          RaisePropertyChanged( "TrailingZeros" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper from GetComma; a null assignment disposes the stored wrapper and leaves the
    /// property empty.
    /// </summary>
    public EditableBoolViewModel Comma
    {
      get { return m_Comma; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => Comma = v );
        }
        if ( m_Comma != value )
        {
          var disposeValue = m_Comma;
          m_Comma = value;
          RaisePropertyChanged( "Comma" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetRadiusSymbolID, created just before the RadiusSymbols collection.
    /// </summary>
    public EditableIntViewModel RadiusSymbolID
    {
      get { return m_RadiusSymbolID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => RadiusSymbolID = v );
        }
        if ( m_RadiusSymbolID != value )
        {
          var disposeValue = m_RadiusSymbolID;
          m_RadiusSymbolID = value;
          RaisePropertyChanged( "RadiusSymbolID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Radius symbol collection, set through SetFontReferenceCollection and disposed when replaced.
    /// </summary>
    public ProxyCollectionBase RadiusSymbols
    {
      get { return m_RadiusSymbols; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => RadiusSymbols = v );
        }
        if ( m_RadiusSymbols != value )
        {
          var disposeValue = m_RadiusSymbols;
          m_RadiusSymbols = value;
          RaisePropertyChanged( "RadiusSymbols" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetDiameterSymbolID, stored next to DiameterSymbols.
    /// </summary>
    public EditableIntViewModel DiameterSymbolID
    {
      get { return m_DiameterSymbolID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => DiameterSymbolID = v );
        }
        if ( m_DiameterSymbolID != value )
        {
          var disposeValue = m_DiameterSymbolID;
          m_DiameterSymbolID = value;
          RaisePropertyChanged( "DiameterSymbolID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Diameter symbol collection, registered with RegisterFontReferenceCollectionProperty on every
    /// non-null assignment.
    /// </summary>
    public ProxyCollectionBase DiameterSymbols
    {
      get { return m_DiameterSymbols; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => DiameterSymbols = v );
        }
        if ( m_DiameterSymbols != value )
        {
          var disposeValue = m_DiameterSymbols;
          m_DiameterSymbols = value;
          RaisePropertyChanged( "DiameterSymbols" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetAngleSymbolID, paired with AngleSymbols.
    /// </summary>
    public EditableIntViewModel AngleSymbolID
    {
      get { return m_AngleSymbolID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => AngleSymbolID = v );
        }
        if ( m_AngleSymbolID != value )
        {
          var disposeValue = m_AngleSymbolID;
          m_AngleSymbolID = value;
          RaisePropertyChanged( "AngleSymbolID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Angle symbol collection; the replaced collection is disposed after PropertyChanged.
    /// </summary>
    public ProxyCollectionBase AngleSymbols
    {
      get { return m_AngleSymbols; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => AngleSymbols = v );
        }
        if ( m_AngleSymbols != value )
        {
          var disposeValue = m_AngleSymbols;
          m_AngleSymbols = value;
          RaisePropertyChanged( "AngleSymbols" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetPntDimLabelID, created before PntDimLabels.
    /// </summary>
    public EditableIntViewModel PntDimLabelID
    {
      get { return m_PntDimLabelID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => PntDimLabelID = v );
        }
        if ( m_PntDimLabelID != value )
        {
          var disposeValue = m_PntDimLabelID;
          m_PntDimLabelID = value;
          RaisePropertyChanged( "PntDimLabelID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Point label collection, using the same collection setter as FontReferences.
    /// </summary>
    public ProxyCollectionBase PntDimLabels
    {
      get { return m_PntDimLabels; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => PntDimLabels = v );
        }
        if ( m_PntDimLabels != value )
        {
          var disposeValue = m_PntDimLabels;
          m_PntDimLabels = value;
          RaisePropertyChanged( "PntDimLabels" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetArrowStyleID, stored beside ArrowStyles.
    /// </summary>
    public EditableIntViewModel ArrowStyleID
    {
      get { return m_ArrowStyleID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => ArrowStyleID = v );
        }
        if ( m_ArrowStyleID != value )
        {
          var disposeValue = m_ArrowStyleID;
          m_ArrowStyleID = value;
          RaisePropertyChanged( "ArrowStyleID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Arrow style collection, set through SetFontReferenceCollection in the constructor.
    /// </summary>
    public ProxyCollectionBase ArrowStyles
    {
      get { return m_ArrowStyles; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => ArrowStyles = v );
        }
        if ( m_ArrowStyles != value )
        {
          var disposeValue = m_ArrowStyles;
          m_ArrowStyles = value;
          RaisePropertyChanged( "ArrowStyles" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper from GetArrowStyleFilled; it is independent of the ArrowStyles collection.
    /// </summary>
    public EditableBoolViewModel ArrowStyleFilled
    {
      get { return m_ArrowStyleFilled; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => ArrowStyleFilled = v );
        }
        if ( m_ArrowStyleFilled != value )
        {
          var disposeValue = m_ArrowStyleFilled;
          m_ArrowStyleFilled = value;
          RaisePropertyChanged( "ArrowStyleFilled" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Bool wrapper from GetArrowStyleApplyOrdinate, with the standard bool setter.
    /// </summary>
    public EditableBoolViewModel ArrowStyleApplyOrdinate
    {
      get { return m_ArrowStyleApplyOrdinate; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => ArrowStyleApplyOrdinate = v );
        }
        if ( m_ArrowStyleApplyOrdinate != value )
        {
          var disposeValue = m_ArrowStyleApplyOrdinate;
          m_ArrowStyleApplyOrdinate = value;
          RaisePropertyChanged( "ArrowStyleApplyOrdinate" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for arrow height; ArrowWidth, WitnessGap and WitnessExtension below are
    /// separate double wrappers with identical setters.
    /// </summary>
    public EditableDoubleViewModel ArrowHeight
    {
      get { return m_ArrowHeight; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => ArrowHeight = v );
        }
        if ( m_ArrowHeight != value )
        {
          var disposeValue = m_ArrowHeight;
          m_ArrowHeight = value;
          RaisePropertyChanged( "ArrowHeight" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for arrow width, from GetArrowWidth.
    /// </summary>
    public EditableDoubleViewModel ArrowWidth
    {
      get { return m_ArrowWidth; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => ArrowWidth = v );
        }
        if ( m_ArrowWidth != value )
        {
          var disposeValue = m_ArrowWidth;
          m_ArrowWidth = value;
          RaisePropertyChanged( "ArrowWidth" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for the witness gap, registered through RegisterDoubleProperty.
    /// </summary>
    public EditableDoubleViewModel WitnessGap
    {
      get { return m_WitnessGap; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => WitnessGap = v );
        }
        if ( m_WitnessGap != value )
        {
          var disposeValue = m_WitnessGap;
          m_WitnessGap = value;
          RaisePropertyChanged( "WitnessGap" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for witness extension; the old wrapper is disposed on replacement.
    /// </summary>
    public EditableDoubleViewModel WitnessExtension
    {
      get { return m_WitnessExtension; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => WitnessExtension = v );
        }
        if ( m_WitnessExtension != value )
        {
          var disposeValue = m_WitnessExtension;
          m_WitnessExtension = value;
          RaisePropertyChanged( "WitnessExtension" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// First of five legacy text doubles (slant, rotation, aspect ratio, char width, extra
    /// spacing), each filled from its own manager getter.
    /// </summary>
    public EditableDoubleViewModel LegacySlant
    {
      get { return m_LegacySlant; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LegacySlant = v );
        }
        if ( m_LegacySlant != value )
        {
          var disposeValue = m_LegacySlant;
          m_LegacySlant = value;
          RaisePropertyChanged( "LegacySlant" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy rotation double wrapper, with the standard double setter.
    /// </summary>
    public EditableDoubleViewModel LegacyRotation
    {
      get { return m_LegacyRotation; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LegacyRotation = v );
        }
        if ( m_LegacyRotation != value )
        {
          var disposeValue = m_LegacyRotation;
          m_LegacyRotation = value;
          RaisePropertyChanged( "LegacyRotation" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy aspect ratio double wrapper, from GetLegacyAspectRatio.
    /// </summary>
    public EditableDoubleViewModel LegacyAspectRatio
    {
      get { return m_LegacyAspectRatio; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LegacyAspectRatio = v );
        }
        if ( m_LegacyAspectRatio != value )
        {
          var disposeValue = m_LegacyAspectRatio;
          m_LegacyAspectRatio = value;
          RaisePropertyChanged( "LegacyAspectRatio" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy character width double wrapper; it is disposed when replaced or cleared.
    /// </summary>
    public EditableDoubleViewModel LegacyCharWidth
    {
      get { return m_LegacyCharWidth; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LegacyCharWidth = v );
        }
        if ( m_LegacyCharWidth != value )
        {
          var disposeValue = m_LegacyCharWidth;
          m_LegacyCharWidth = value;
          RaisePropertyChanged( "LegacyCharWidth" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy extra spacing double wrapper; it is the last of the legacy doubles.
    /// </summary>
    public EditableDoubleViewModel LegacyExtraSpacing
    {
      get { return m_LegacyExtraSpacing; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => LegacyExtraSpacing = v );
        }
        if ( m_LegacyExtraSpacing != value )
        {
          var disposeValue = m_LegacyExtraSpacing;
          m_LegacyExtraSpacing = value;
          RaisePropertyChanged( "LegacyExtraSpacing" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// First of eight legacy line flags (base, cap, under, over, top, bottom, right, left), each
    /// its own bool wrapper.
    /// </summary>
    public EditableBoolViewModel LegacyLinesBase
    {
      get { return m_LegacyLinesBase; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesBase = v );
        }
        if ( m_LegacyLinesBase != value )
        {
          var disposeValue = m_LegacyLinesBase;
          m_LegacyLinesBase = value;
          RaisePropertyChanged( "LegacyLinesBase" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy cap line flag wrapper, from GetLegacyLinesCap.
    /// </summary>
    public EditableBoolViewModel LegacyLinesCap
    {
      get { return m_LegacyLinesCap; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesCap = v );
        }
        if ( m_LegacyLinesCap != value )
        {
          var disposeValue = m_LegacyLinesCap;
          m_LegacyLinesCap = value;
          RaisePropertyChanged( "LegacyLinesCap" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy under line flag wrapper, with the standard bool setter.
    /// </summary>
    public EditableBoolViewModel LegacyLinesUnder
    {
      get { return m_LegacyLinesUnder; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesUnder = v );
        }
        if ( m_LegacyLinesUnder != value )
        {
          var disposeValue = m_LegacyLinesUnder;
          m_LegacyLinesUnder = value;
          RaisePropertyChanged( "LegacyLinesUnder" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy over line flag wrapper, registered through RegisterBoolProperty.
    /// </summary>
    public EditableBoolViewModel LegacyLinesOver
    {
      get { return m_LegacyLinesOver; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesOver = v );
        }
        if ( m_LegacyLinesOver != value )
        {
          var disposeValue = m_LegacyLinesOver;
          m_LegacyLinesOver = value;
          RaisePropertyChanged( "LegacyLinesOver" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy top line flag wrapper; the old value is disposed after notification.
    /// </summary>
    public EditableBoolViewModel LegacyLinesTop
    {
      get { return m_LegacyLinesTop; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesTop = v );
        }
        if ( m_LegacyLinesTop != value )
        {
          var disposeValue = m_LegacyLinesTop;
          m_LegacyLinesTop = value;
          RaisePropertyChanged( "LegacyLinesTop" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy bottom line flag wrapper, from GetLegacyLinesBottom.
    /// </summary>
    public EditableBoolViewModel LegacyLinesBottom
    {
      get { return m_LegacyLinesBottom; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesBottom = v );
        }
        if ( m_LegacyLinesBottom != value )
        {
          var disposeValue = m_LegacyLinesBottom;
          m_LegacyLinesBottom = value;
          RaisePropertyChanged( "LegacyLinesBottom" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy right line flag wrapper, with the same setter as the other line flags.
    /// </summary>
    public EditableBoolViewModel LegacyLinesRight
    {
      get { return m_LegacyLinesRight; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesRight = v );
        }
        if ( m_LegacyLinesRight != value )
        {
          var disposeValue = m_LegacyLinesRight;
          m_LegacyLinesRight = value;
          RaisePropertyChanged( "LegacyLinesRight" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Legacy left line flag wrapper, the last of the eight.
    /// </summary>
    public EditableBoolViewModel LegacyLinesLeft
    {
      get { return m_LegacyLinesLeft; }
      private set
      {
        if ( value != null )
        {
          RegisterBoolProperty( v => LegacyLinesLeft = v );
        }
        if ( m_LegacyLinesLeft != value )
        {
          var disposeValue = m_LegacyLinesLeft;
          m_LegacyLinesLeft = value;
          RaisePropertyChanged( "LegacyLinesLeft" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Double wrapper for tolerance text height, separate from DimensionTextHeight.
    /// </summary>
    public EditableDoubleViewModel ToleranceTextHeight
    {
      get { return m_ToleranceTextHeight; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => ToleranceTextHeight = v );
        }
        if ( m_ToleranceTextHeight != value )
        {
          var disposeValue = m_ToleranceTextHeight;
          m_ToleranceTextHeight = value;
          RaisePropertyChanged( "ToleranceTextHeight" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int ID wrapper from GetToleranceTypeID, created before ToleranceTypes.
    /// </summary>
    public EditableIntViewModel ToleranceTypeID
    {
      get { return m_ToleranceTypeID; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => ToleranceTypeID = v );
        }
        if ( m_ToleranceTypeID != value )
        {
          var disposeValue = m_ToleranceTypeID;
          m_ToleranceTypeID = value;
          RaisePropertyChanged( "ToleranceTypeID" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Tolerance type collection, registered with the same collection helper as the symbol lists.
    /// </summary>
    public ProxyCollectionBase ToleranceTypes
    {
      get { return m_ToleranceTypes; }
      private set
      {
        if ( value != null )
        {
          RegisterFontReferenceCollectionProperty( v => ToleranceTypes = v );
        }
        if ( m_ToleranceTypes != value )
        {
          var disposeValue = m_ToleranceTypes;
          m_ToleranceTypes = value;
          RaisePropertyChanged( "ToleranceTypes" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// First tolerance value as a double wrapper; ToleranceValue2 is a separate wrapper with the
    /// same setter.
    /// </summary>
    public EditableDoubleViewModel ToleranceValue1
    {
      get { return m_ToleranceValue1; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => ToleranceValue1 = v );
        }
        if ( m_ToleranceValue1 != value )
        {
          var disposeValue = m_ToleranceValue1;
          m_ToleranceValue1 = value;
          RaisePropertyChanged( "ToleranceValue1" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Second tolerance value as a double wrapper, from GetToleranceValue2.
    /// </summary>
    public EditableDoubleViewModel ToleranceValue2
    {
      get { return m_ToleranceValue2; }
      private set
      {
        if ( value != null )
        {
          RegisterDoubleProperty( v => ToleranceValue2 = v );
        }
        if ( m_ToleranceValue2 != value )
        {
          var disposeValue = m_ToleranceValue2;
          m_ToleranceValue2 = value;
          RaisePropertyChanged( "ToleranceValue2" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Int wrapper from GetToleranceDinNum, registered with RegisterIntProperty.
    /// </summary>
    public EditableIntViewModel ToleranceDinNum
    {
      get { return m_ToleranceDinNum; }
      private set
      {
        if ( value != null )
        {
          RegisterIntProperty( v => ToleranceDinNum = v );
        }
        if ( m_ToleranceDinNum != value )
        {
          var disposeValue = m_ToleranceDinNum;
          m_ToleranceDinNum = value;
          RaisePropertyChanged( "ToleranceDinNum" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// String wrapper from GetToleranceDinStr; it is the last value property the constructor sets.
    /// </summary>
    public EditableStringViewModel ToleranceDinStr
    {
      get { return m_ToleranceDinStr; }
      private set
      {
        if ( value != null )
        {
          RegisterStringProperty( v => ToleranceDinStr = v );
        }
        if ( m_ToleranceDinStr != value )
        {
          var disposeValue = m_ToleranceDinStr;
          m_ToleranceDinStr = value;
          RaisePropertyChanged( "ToleranceDinStr" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// Each command has a backing field that starts null and is set once in the constructor, after
    /// all value properties.
    /// </summary>
    private ICommand m_SelectTrueTypeCommand = null;
    /// <summary>
    /// DisplayName gives the command the name of its native call without the "Command" suffix.
    /// </summary>
    [DisplayName( "SelectTrueType" )]
    public ICommand SelectTrueTypeCommand
    {
      get { return m_SelectTrueTypeCommand; }
      private set
      {
        // Commands register through RegisterCommandDestroyer rather than a type-specific helper.
        // As with the value properties, a null assignment is not registered.
        if ( value != null )
        {
          RegisterCommandDestroyer( v => SelectTrueTypeCommand = v );
        }
        if ( m_SelectTrueTypeCommand != value )
        {
          // ICommand need not implement IDisposable, so the old command is cast with "as". It is
          // disposed only when the cast succeeds, and otherwise simply dropped.
          var disposeValue = m_SelectTrueTypeCommand as IDisposable;
          m_SelectTrueTypeCommand = value;
          RaisePropertyChanged( "SelectTrueTypeCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls SelectDimensionTextHeight on RawNativeModel; its setter is the same
    /// as SelectTrueTypeCommand's.
    /// </summary>
    private ICommand m_SelectDimensionTextHeightCommand = null;
    [DisplayName( "SelectDimensionTextHeight" )]
    public ICommand SelectDimensionTextHeightCommand
    {
      get { return m_SelectDimensionTextHeightCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => SelectDimensionTextHeightCommand = v );
        }
        if ( m_SelectDimensionTextHeightCommand != value )
        {
          var disposeValue = m_SelectDimensionTextHeightCommand as IDisposable;
          m_SelectDimensionTextHeightCommand = value;
          RaisePropertyChanged( "SelectDimensionTextHeightCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls DimensionAddSymbol on RawNativeModel; it is registered through
    /// RegisterCommandDestroyer.
    /// </summary>
    private ICommand m_DimensionAddSymbolCommand = null;
    [DisplayName( "DimensionAddSymbol" )]
    public ICommand DimensionAddSymbolCommand
    {
      get { return m_DimensionAddSymbolCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => DimensionAddSymbolCommand = v );
        }
        if ( m_DimensionAddSymbolCommand != value )
        {
          var disposeValue = m_DimensionAddSymbolCommand as IDisposable;
          m_DimensionAddSymbolCommand = value;
          RaisePropertyChanged( "DimensionAddSymbolCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls ToleranceText1AddSymbol on RawNativeModel.
    /// </summary>
    private ICommand m_ToleranceText1AddSymbolCommand = null;
    [DisplayName( "ToleranceText1AddSymbol" )]
    public ICommand ToleranceText1AddSymbolCommand
    {
      get { return m_ToleranceText1AddSymbolCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => ToleranceText1AddSymbolCommand = v );
        }
        if ( m_ToleranceText1AddSymbolCommand != value )
        {
          var disposeValue = m_ToleranceText1AddSymbolCommand as IDisposable;
          m_ToleranceText1AddSymbolCommand = value;
          RaisePropertyChanged( "ToleranceText1AddSymbolCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls ToleranceText2AddSymbol on RawNativeModel; the replaced command is
    /// disposed only if it is IDisposable.
    /// </summary>
    private ICommand m_ToleranceText2AddSymbolCommand = null;
    [DisplayName( "ToleranceText2AddSymbol" )]
    public ICommand ToleranceText2AddSymbolCommand
    {
      get { return m_ToleranceText2AddSymbolCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => ToleranceText2AddSymbolCommand = v );
        }
        if ( m_ToleranceText2AddSymbolCommand != value )
        {
          var disposeValue = m_ToleranceText2AddSymbolCommand as IDisposable;
          m_ToleranceText2AddSymbolCommand = value;
          RaisePropertyChanged( "ToleranceText2AddSymbolCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls ResetText on RawNativeModel.
    /// </summary>
    private ICommand m_ResetTextCommand = null;
    [DisplayName( "ResetText" )]
    public ICommand ResetTextCommand
    {
      get { return m_ResetTextCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => ResetTextCommand = v );
        }
        if ( m_ResetTextCommand != value )
        {
          var disposeValue = m_ResetTextCommand as IDisposable;
          m_ResetTextCommand = value;
          RaisePropertyChanged( "ResetTextCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls FlipSweep on RawNativeModel, with the same register, swap, notify and
    /// dispose steps.
    /// </summary>
    private ICommand m_FlipSweepCommand = null;
    [DisplayName( "FlipSweep" )]
    public ICommand FlipSweepCommand
    {
      get { return m_FlipSweepCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => FlipSweepCommand = v );
        }
        if ( m_FlipSweepCommand != value )
        {
          var disposeValue = m_FlipSweepCommand as IDisposable;
          m_FlipSweepCommand = value;
          RaisePropertyChanged( "FlipSweepCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls DisplayGroup on RawNativeModel.
    /// </summary>
    private ICommand m_DisplayGroupCommand = null;
    [DisplayName( "DisplayGroup" )]
    public ICommand DisplayGroupCommand
    {
      get { return m_DisplayGroupCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => DisplayGroupCommand = v );
        }
        if ( m_DisplayGroupCommand != value )
        {
          var disposeValue = m_DisplayGroupCommand as IDisposable;
          m_DisplayGroupCommand = value;
          RaisePropertyChanged( "DisplayGroupCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls FlipDirection on RawNativeModel.
    /// </summary>
    private ICommand m_FlipDirectionCommand = null;
    [DisplayName( "FlipDirection" )]
    public ICommand FlipDirectionCommand
    {
      get { return m_FlipDirectionCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => FlipDirectionCommand = v );
        }
        if ( m_FlipDirectionCommand != value )
        {
          var disposeValue = m_FlipDirectionCommand as IDisposable;
          m_FlipDirectionCommand = value;
          RaisePropertyChanged( "FlipDirectionCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    /// <summary>
    /// The command that calls Factors on RawNativeModel; it is the last command the constructor
    /// creates.
    /// </summary>
    private ICommand m_FactorsCommand = null;
    [DisplayName( "Factors" )]
    public ICommand FactorsCommand
    {
      get { return m_FactorsCommand; }
      private set
      {
        if ( value != null )
        {
          RegisterCommandDestroyer( v => FactorsCommand = v );
        }
        if ( m_FactorsCommand != value )
        {
          var disposeValue = m_FactorsCommand as IDisposable;
          m_FactorsCommand = value;
          RaisePropertyChanged( "FactorsCommand" );
          if ( disposeValue != null )
          {
            disposeValue.Dispose();
          }
        }
        GC.KeepAlive( this );
      }
    }

    #endregion Command handlers and commands

    #region View Model classes
    /// <summary>
    /// A thin subclass that passes the manager-specific hvp mode pointer to HvpModeEditor and adds
    /// only the guarded dispose pattern. Every nested editor below has this same shape over a
    /// different base class.
    /// </summary>
    public class EditableHvpModeViewModel : HvpModeEditor
    {
      /// <summary>
      /// This guard belongs to this subclass and is separate from the outer view model's
      /// m_IsDisposed and from any state in the base editor.
      /// </summary>
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      /// <summary>
      /// The constructor does no work of its own. The pointer goes straight to the base, so
      /// whatever the base does with the native value applies unchanged.
      /// </summary>
      public unsafe EditableHvpModeViewModel( IDraftingSmartDimensionsManager.IEditableHvpMode* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same dispose steps as the outer class: with disposing true, OnDispose runs once and
      /// base.Dispose(true) runs on every call. With disposing false, only base.Dispose(false)
      /// runs.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              // The flag is set before OnDispose, so an exception there still marks the instance
              // as disposed.
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      /// <summary>
      /// This is the local cleanup hook; its body is empty, so disposal here amounts to the base
      /// editor's own Dispose.
      /// </summary>
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Wraps a generic IEditableEnum pointer for ArcSymbolMethodEditor, which is why the outer
    /// constructor casts GetArcSymbolAs's result.
    /// </summary>
    public class EditableArcSymbolMethodViewModel : ArcSymbolMethodEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      /// <summary>
      /// The constructor takes IEditableEnum*, so any caller must pass or cast to that generic
      /// type.
      /// </summary>
      public unsafe EditableArcSymbolMethodViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// The same once-guarded dispose as EditableHvpModeViewModel, ending in base.Dispose with the
      /// incoming flag.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of OrientationField that takes the manager's nested text orientation pointer type
    /// and adds only dispose handling.
    /// </summary>
    public class EditableTextOrientationViewModel : OrientationField
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableTextOrientationViewModel( IDraftingSmartDimensionsManager.IEditableTextOrientation* value )
        : base( value )
      {
      }

      /// <summary>
      /// With disposing true, the guard runs OnDispose once and the finally still reaches the base.
      /// With disposing false, only the base is called.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of DirectionField over the nested text direction pointer, with an empty constructor
    /// body.
    /// </summary>
    public class EditableTextDirectionViewModel : DirectionField
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableTextDirectionViewModel( IDraftingSmartDimensionsManager.IEditableTextDirection* value )
        : base( value )
      {
      }

      /// <summary>
      /// The same guarded dispose steps as the other nested editors.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of WitnessVisibleEditor over a generic IEditableEnum pointer.
    /// </summary>
    public class EditableWitnessVisibleViewModel : WitnessVisibleEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableWitnessVisibleViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// The dispose steps match the other nested editors: a once-only local step, then the base on
      /// every call.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of LeadersVisibleEditor over a generic IEditableEnum pointer.
    /// </summary>
    public class EditableLeadersVisibleViewModel : LeadersVisibleEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableLeadersVisibleViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same dispose handling; base.Dispose runs in a finally on both branches.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of LeaderStyleEditor over a generic IEditableEnum pointer.
    /// </summary>
    public class EditableLeaderStyleViewModel : LeaderStyleEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableLeaderStyleViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same guarded dispose as the other nested editors.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of ArrowDirectionEditor over the manager's nested arrow direction pointer type.
    /// </summary>
    public class EditableArrowDirectionViewModel : ArrowDirectionEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableArrowDirectionViewModel( IDraftingSmartDimensionsManager.IEditableArrowDirection* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same dispose steps; the m_IsDisposed guard affects only OnDispose, never the base call.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of AngularDirectionEditor over the manager's nested angular direction pointer type.
    /// </summary>
    public class EditableAngularDirectionViewModel : AngularDirectionEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableAngularDirectionViewModel( IDraftingSmartDimensionsManager.IEditableAngularDirection* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same guarded dispose as the other nested editors.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of TangentDimensionEditor over a generic IEditableEnum pointer.
    /// </summary>
    public class EditableTangentDimensionViewModel : TangentDimensionEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableTangentDimensionViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same dispose handling as above.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of LegacySpacingEditor over a generic IEditableEnum pointer.
    /// </summary>
    public class EditableLegacySpacingViewModel : LegacySpacingEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableLegacySpacingViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same guarded dispose, forwarding the flag to the base.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }

    /// <summary>
    /// Subclass of ToleranceHeightMethodEditor over a generic IEditableEnum pointer; it is the last
    /// nested editor.
    /// </summary>
    public class EditableToleranceHeightMethodViewModel : ToleranceHeightMethodEditor
    {
      private bool m_IsDisposed = false;

      #region Construction&Destruction
      public unsafe EditableToleranceHeightMethodViewModel( IEditableEnum* value )
        : base( value )
      {
      }

      /// <summary>
      /// Same dispose steps as every nested editor in this class.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
      {
        if ( disposing )
        {
          try
          {
            if ( !m_IsDisposed )
            {
              m_IsDisposed = true;
              OnDispose();
            }
          }
          finally
          {
            base.Dispose( true );
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose( false );
          }
        }
      }
      
      private void OnDispose()
      {
        
      }
      #endregion Construction&Destruction
    }
    #endregion View Model classes

    #region Enumerations
    /// <summary>
    /// Int-backed codes with explicit values starting at 0, so each name's number is fixed
    /// regardless of member order. All enums below are declared the same way.
    /// </summary>
    public enum HvpMode : int
    {
      Auto = 0, Horizontal = 1, Vertical = 2, Parallel = 3,
    }

    /// <summary>
    /// Two codes: Radius is 0 and Diameter is 1.
    /// </summary>
    public enum ArcSymbolMethod : int
    {
      Radius = 0, Diameter = 1,
    }

    /// <summary>
    /// Two codes: Aligned is 0 and Unidirectional is 1.
    /// </summary>
    public enum TextOrientation : int
    {
      Aligned = 0, Unidirectional = 1,
    }

    /// <summary>
    /// Four codes numbered 0 to 3 in the order Right, Left, Up, Down.
    /// </summary>
    public enum TextDirection : int
    {
      Right = 0, Left = 1, Up = 2, Down = 3,
    }

    /// <summary>
    /// Both is 3, which equals First | Second (1 | 2) numerically, and None is 0. The enum carries
    /// no Flags attribute.
    /// </summary>
    public enum WitnessVisible : int
    {
      None = 0, First = 1, Second = 2, Both = 3,
    }

    /// <summary>
    /// Same numbering as WitnessVisible: Both is 3, which numerically equals First | Second.
    /// </summary>
    public enum LeadersVisible : int
    {
      None = 0, First = 1, Second = 2, Both = 3,
    }

    /// <summary>
    /// Two codes: Standard is 0 and Solid is 1.
    /// </summary>
    public enum LeaderStyle : int
    {
      Standard = 0, Solid = 1,
    }

    /// <summary>
    /// Two codes: Inside is 0 and Outside is 1.
    /// </summary>
    public enum ArrowDirection : int
    {
      Inside = 0, Outside = 1,
    }

    /// <summary>
    /// Two sweep codes, 0 and 1.
    /// </summary>
    public enum AngularDirection : int
    {
      Sweep1 = 0, Sweep2 = 1,
    }

    /// <summary>
    /// Two direction codes, 0 and 1.
    /// </summary>
    public enum TangentDimension : int
    {
      Direction1 = 0, Direction2 = 1,
    }

    /// <summary>
    /// Two codes: Fixed is 0 and Proportional is 1.
    /// </summary>
    public enum LegacySpacing : int
    {
      Fixed = 0, Proportional = 1,
    }

    /// <summary>
    /// Three codes: MaintainRatio is 0, UseFactors is 1 and CurrentValues is 2.
    /// </summary>
    public enum ToleranceHeightMethod : int
    {
      MaintainRatio = 0, UseFactors = 1, CurrentValues = 2,
    }
    #endregion Enumerations
  }
}
