/*
 * Holds the Smart Dimensions drafting settings as child editor view models, native-backed
 * collections and commands, each kept in its own field that starts out null. Every field has a
 * matching Destroy...Property method that sets m_InPropertyDestroyer, saves the old value in a
 * local, clears the field, raises PropertyChanged under the property's name, disposes the old
 * value, and ends with GC.KeepAlive(this). Commands go through the same steps, but they are
 * disposed only when their runtime type implements IDisposable. DestroyInstance and the
 * Dispose(bool) override share the m_IsDisposed flag, and the override always hands off to the
 * base Dispose. Nested Editable...ViewModel classes repeat that disposal shape on top of their own
 * editor bases, and nested enums give the named choices with their numeric values.
 */
using System;
using System.ComponentModel;
using System.IO.Packaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using CNCSoftware.MVVM.Attributes;
using CNCSoftware.MVVM.Shell;
using MCCoreBase.ViewModels;
using ManagedUI;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// View model built on ObservableViewModelBase, which supplies RaisePropertyChanged and the
    /// Dispose(bool) overridden below. Each child held in a field is released in this class only by
    /// that field's own Destroy...Property method, so destroying one setting never disturbs the
    /// others.
    /// </summary>
    public class DraftingSmartDimensionsManagerViewModel
     : ObservableViewModelBase
    {
        /// <summary>
        /// Starts false and is set to true once, by DestroyInstance or by Dispose(true), whichever
        /// runs first. Nothing in this class sets it back, so the later of those calls finds it
        /// already true and does nothing more to it.
        /// </summary>
        bool m_IsDisposed = false;
        /// <summary>
        /// Only flips m_IsDisposed. It reads and clears no child field, so releasing the children
        /// is left entirely to the Destroy...Property methods.
        /// </summary>
        private void DestroyInstance()
        {
            // The guard makes repeat calls no-ops. The first call sets the flag, and every later
            // call finds it set and skips the assignment.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Has an empty body, so a call to it leaves every field and flag unchanged.
        /// </summary>
        private void FinalizeInstance()
        {
        }

        #region IsToastActive

        /// <summary>
        /// Boolean editor child under the name IsToastActive. It is null until assigned, and this
        /// view model owns it: DestroyIsToastActiveProperty is where it gets disposed.
        /// </summary>
        private EditableBoolViewModel m_IsToastActive = null;

        /// <summary>
        /// Detaches and releases the IsToastActive child in a fixed order: keep the old reference
        /// in a local, clear the field, notify listeners, then dispose the old object. Because
        /// disposal comes last, a listener that reacts to the notification reads null rather than
        /// an object already torn down.
        /// </summary>
        private void DestroyIsToastActiveProperty()
        {
            // The flag is set before the field changes, so any code reached from
            // RaisePropertyChanged below can see that a destroyer is running. No
            // Destroy...Property method in this class sets it back to false.
            m_InPropertyDestroyer = true;
            // Once the field is nulled, this local is the only reference left for the Dispose
            // call.
            EditableBoolViewModel oldValue = m_IsToastActive;
            m_IsToastActive = null;
            // The field is already null when listeners are told, so re-reading the value during
            // the event gives null.
            RaisePropertyChanged("IsToastActive");
            // Covers a field that was never set or was already destroyed. Nothing is disposed in
            // that case, but the notification above has still fired.
            if (oldValue != null)
                oldValue.Dispose();
            // Keeps this instance reachable up to this point, so the garbage collector cannot
            // treat it as dead and run its finalizer while the method is still using its fields.
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToastMessage

        /// <summary>
        /// String editor child under the name ToastMessage, owned the same way as m_IsToastActive.
        /// </summary>
        private EditableStringViewModel m_ToastMessage = null;

        /// <summary>
        /// Follows the same sequence for the ToastMessage string editor. Calling it twice raises
        /// ToastMessage twice but disposes the editor only once, because the second call finds the
        /// field null.
        /// </summary>
        private void DestroyToastMessageProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_ToastMessage;
            m_ToastMessage = null;
            RaisePropertyChanged("ToastMessage");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region FontReferences
        /// <summary>
        /// Native-backed collection exposed read-only through FontReferences. It is null before
        /// assignment and again after DestroyFontReferencesProperty.
        /// </summary>
        NativeObservableCollection m_FontReferences = null;        
        
        /// <summary>
        /// No setter and no lazy creation: the getter hands back whatever the field holds at that
        /// moment, including null.
        /// </summary>
        public NativeObservableCollection FontReferences
        {
            get
            {
                return m_FontReferences;
            }
        }
        /// <summary>
        /// Collection variant of the destroy steps. Listeners learn that FontReferences went to
        /// null before the collection's Dispose runs, so nothing bound through this property is
        /// still pointed at it when it is released.
        /// </summary>
        private void DestroyFontReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_FontReferences;
             m_FontReferences = null;
            RaisePropertyChanged("FontReferences");
            // The null-first comparison behaves exactly like oldValue != null.
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }			
        #endregion

        #region HvpModeAs

        /// <summary>
        /// Holds an instance of the nested EditableHvpModeViewModel class declared further down.
        /// Being typed to the nested class, it accepts only that subclass of EditableHvpModeBase.
        /// </summary>
        private EditableHvpModeViewModel m_HvpModeAs = null;

        /// <summary>
        /// Clears and disposes only the HvpModeAs child. This view model's own m_IsDisposed is not
        /// touched, so the flag and every other child stay as they were.
        /// </summary>
        private void DestroyHvpModeAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableHvpModeViewModel oldValue = m_HvpModeAs;
            m_HvpModeAs = null;
            RaisePropertyChanged("HvpModeAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region HvpAngle

        /// <summary>
        /// Double-valued editor child under the name HvpAngle.
        /// </summary>
        private EditableDoubleViewModel m_HvpAngle = null;

        /// <summary>
        /// Worked case: if m_HvpAngle holds editor A, then after one call the field is null, one
        /// HvpAngle change has been raised and A is disposed. A second call raises HvpAngle again
        /// and disposes nothing.
        /// </summary>
        private void DestroyHvpAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_HvpAngle;
            m_HvpAngle = null;
            RaisePropertyChanged("HvpAngle");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region MaintainPerpendicularToArcCenter


    /// <summary>
    /// Declared without an access modifier, which for a class member means private, so it is just
    /// as hidden as the fields marked private.
    /// </summary>
    EditableBoolViewModel m_MaintainPerpendicularToArcCenter = null;

        /// <summary>
        /// The string given to RaisePropertyChanged has to match the bound name exactly. A
        /// misspelled name would raise a change that no listener is watching for.
        /// </summary>
        private void DestroyMaintainPerpendicularToArcCenterProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_MaintainPerpendicularToArcCenter;
            m_MaintainPerpendicularToArcCenter = null;
            RaisePropertyChanged("MaintainPerpendicularToArcCenter");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region IsLocked

        /// <summary>
        /// Boolean editor child under the name IsLocked, owned and disposed by this view model.
        /// </summary>
        private EditableBoolViewModel m_IsLocked = null;

        /// <summary>
        /// Touches only m_IsLocked. Every other child keeps its value, and no other name is raised.
        /// </summary>
        private void DestroyIsLockedProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_IsLocked;
            m_IsLocked = null;
            RaisePropertyChanged("IsLocked");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArcSymbolAs

        /// <summary>
        /// Holds the nested EditableArcSymbolMethodViewModel, which derives from
        /// ArcSymbolMethodEditor. Only that subclass fits this field, not a plain
        /// ArcSymbolMethodEditor.
        /// </summary>
        private EditableArcSymbolMethodViewModel m_ArcSymbolAs = null;

        /// <summary>
        /// Same ordering for the arc-symbol child. The field is null before the notification, so a
        /// listener cannot reach the old editor through this view model while it is being disposed.
        /// </summary>
        private void DestroyArcSymbolAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableArcSymbolMethodViewModel oldValue = m_ArcSymbolAs;
            m_ArcSymbolAs = null;
            RaisePropertyChanged("ArcSymbolAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ApplyToLinearDimension

        /// <summary>
        /// Boolean editor child under the name ApplyToLinearDimension.
        /// </summary>
        private EditableBoolViewModel m_ApplyToLinearDimension = null;

        /// <summary>
        /// If the child's Dispose throws, the field is already null and listeners have already been
        /// told, so the view model still shows the property as cleared.
        /// </summary>
        private void DestroyApplyToLinearDimensionProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_ApplyToLinearDimension;
            m_ApplyToLinearDimension = null;
            RaisePropertyChanged("ApplyToLinearDimension");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region TextOrientationAs

        /// <summary>
        /// Nested EditableTextOrientationViewModel child, derived from TextOrientationEditor.
        /// </summary>
        private EditableTextOrientationViewModel m_TextOrientationAs = null;

        /// <summary>
        /// The literal name TextOrientationAs is passed as a string, so renaming the bound property
        /// means changing this string as well.
        /// </summary>
        private void DestroyTextOrientationAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableTextOrientationViewModel oldValue = m_TextOrientationAs;
            m_TextOrientationAs = null;
            RaisePropertyChanged("TextOrientationAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region TextDirectionAs

        /// <summary>
        /// Nested EditableTextDirectionViewModel child, derived from TextDirectionValue.
        /// </summary>
        private EditableTextDirectionViewModel m_TextDirectionAs = null;

        /// <summary>
        /// If RaisePropertyChanged throws, the field is already null but the old child is not
        /// disposed, because the Dispose call comes after the notification.
        /// </summary>
        private void DestroyTextDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableTextDirectionViewModel oldValue = m_TextDirectionAs;
            m_TextDirectionAs = null;
            RaisePropertyChanged("TextDirectionAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region WitnessVisibleAs

        /// <summary>
        /// Nested EditableWitnessVisibleViewModel child, derived from EditableWitnessVisibleBase.
        /// </summary>
        private EditableWitnessVisibleViewModel m_WitnessVisibleAs = null;

        /// <summary>
        /// Releases only the witness child. LeadersVisibleAs is unaffected, even though its nested
        /// class has the same shape.
        /// </summary>
        private void DestroyWitnessVisibleAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableWitnessVisibleViewModel oldValue = m_WitnessVisibleAs;
            m_WitnessVisibleAs = null;
            RaisePropertyChanged("WitnessVisibleAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LeadersVisibleAs

        /// <summary>
        /// Nested EditableLeadersVisibleViewModel child, derived from EditableLeadersVisibleBase.
        /// </summary>
        private EditableLeadersVisibleViewModel m_LeadersVisibleAs = null;

        /// <summary>
        /// Clears, notifies and disposes the leaders child alone. Calling it on an empty field only
        /// raises LeadersVisibleAs.
        /// </summary>
        private void DestroyLeadersVisibleAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableLeadersVisibleViewModel oldValue = m_LeadersVisibleAs;
            m_LeadersVisibleAs = null;
            RaisePropertyChanged("LeadersVisibleAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LeaderStyleAs

        /// <summary>
        /// Nested EditableLeaderStyleViewModel child, derived from LeaderStyleValue.
        /// </summary>
        private EditableLeaderStyleViewModel m_LeaderStyleAs = null;

        /// <summary>
        /// The old leader-style child stays alive through the local until its Dispose call, even
        /// though the field is cleared first.
        /// </summary>
        private void DestroyLeaderStyleAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableLeaderStyleViewModel oldValue = m_LeaderStyleAs;
            m_LeaderStyleAs = null;
            RaisePropertyChanged("LeaderStyleAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowDirectionAs

        /// <summary>
        /// Nested EditableArrowDirectionViewModel child, derived from ArrowDirectionValue.
        /// </summary>
        private EditableArrowDirectionViewModel m_ArrowDirectionAs = null;

        /// <summary>
        /// Clears and disposes the arrow-direction child. The ArrowStyleID and ArrowStyles fields
        /// are separate and are left untouched.
        /// </summary>
        private void DestroyArrowDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableArrowDirectionViewModel oldValue = m_ArrowDirectionAs;
            m_ArrowDirectionAs = null;
            RaisePropertyChanged("ArrowDirectionAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region AngularDirectionAs

        /// <summary>
        /// Nested EditableAngularDirectionViewModel child, derived from AngularDirectionEditor.
        /// </summary>
        private EditableAngularDirectionViewModel m_AngularDirectionAs = null;

        /// <summary>
        /// Same steps for the angular-direction child. FlipSweepCommand and its destroyer are
        /// independent of this one.
        /// </summary>
        private void DestroyAngularDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableAngularDirectionViewModel oldValue = m_AngularDirectionAs;
            m_AngularDirectionAs = null;
            RaisePropertyChanged("AngularDirectionAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region TangentDimensionAs

        /// <summary>
        /// Nested EditableTangentDimensionViewModel child, derived from
        /// EditableTangentDimensionBase.
        /// </summary>
        private EditableTangentDimensionViewModel m_TangentDimensionAs = null;

        /// <summary>
        /// Releases only the tangent-dimension child. A later call on the null field still raises
        /// TangentDimensionAs.
        /// </summary>
        private void DestroyTangentDimensionAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableTangentDimensionViewModel oldValue = m_TangentDimensionAs;
            m_TangentDimensionAs = null;
            RaisePropertyChanged("TangentDimensionAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacySpacingAs
        /// <summary>
        /// Nested EditableLegacySpacingViewModel child, derived from EditableLegacySpacingBase.
        /// </summary>
        private EditableLegacySpacingViewModel m_LegacySpacingAs = null;

        /// <summary>
        /// Same steps for the legacy-spacing child. The Legacy... double and boolean editors
        /// further down each have their own destroyer.
        /// </summary>
        private void DestroyLegacySpacingAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableLegacySpacingViewModel oldValue = m_LegacySpacingAs;
            m_LegacySpacingAs = null;
            RaisePropertyChanged("LegacySpacingAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DimensionTextHeight
    /// <summary>
    /// Double editor under the name DimensionTextHeight, with default (private) access.
    /// </summary>
    EditableDoubleViewModel m_DimensionTextHeight = null;

        /// <summary>
        /// Releases the text-height editor. SelectDimensionTextHeightCommand has its own destroyer
        /// and is not cleared here.
        /// </summary>
        private void DestroyDimensionTextHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_DimensionTextHeight;
            m_DimensionTextHeight = null;
            RaisePropertyChanged("DimensionTextHeight");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region CenteredText
        /// <summary>
        /// Boolean editor child under the name CenteredText.
        /// </summary>
        private EditableBoolViewModel m_CenteredText = null;

        /// <summary>
        /// Clears and disposes only the CenteredText child.
        /// </summary>
        private void DestroyCenteredTextProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_CenteredText;
            m_CenteredText = null;
            RaisePropertyChanged("CenteredText");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DecimalPlaces
        /// <summary>
        /// Integer editor under the name DecimalPlaces.
        /// </summary>
        private EditableIntViewModel m_DecimalPlaces = null;

        /// <summary>
        /// Same order for the integer editor: null the field, raise DecimalPlaces, then dispose the
        /// saved instance if there was one.
        /// </summary>
        private void DestroyDecimalPlacesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_DecimalPlaces;
            m_DecimalPlaces = null;
            RaisePropertyChanged("DecimalPlaces");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DimensionText
    /// <summary>
    /// String editor under the name DimensionText, with default (private) access.
    /// </summary>
    EditableStringViewModel m_DimensionText = null;

        /// <summary>
        /// Releases the dimension-text editor. DimensionAddSymbolCommand is a separate field and
        /// survives this call.
        /// </summary>
        private void DestroyDimensionTextProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_DimensionText;
            m_DimensionText = null;
            RaisePropertyChanged("DimensionText");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceText1
        /// <summary>
        /// First of two tolerance text editors. Each has its own field, destroyer and add-symbol
        /// command.
        /// </summary>
        private EditableStringViewModel m_ToleranceText1 = null;

        /// <summary>
        /// Clears only ToleranceText1. ToleranceText2 and both add-symbol commands keep their
        /// values.
        /// </summary>
        private void DestroyToleranceText1Property()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_ToleranceText1;
            m_ToleranceText1 = null;
            RaisePropertyChanged("ToleranceText1");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceText2
        /// <summary>
        /// Second tolerance text editor, independent of m_ToleranceText1.
        /// </summary>
        private EditableStringViewModel m_ToleranceText2 = null;

        /// <summary>
        /// Clears only ToleranceText2. Calling both tolerance destroyers raises two separate
        /// changes, one per name.
        /// </summary>
        private void DestroyToleranceText2Property()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_ToleranceText2;
            m_ToleranceText2 = null;
            RaisePropertyChanged("ToleranceText2");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ShowWhenDragging
        /// <summary>
        /// Boolean editor child under the name ShowWhenDragging.
        /// </summary>
        private EditableBoolViewModel m_ShowWhenDragging = null;

        /// <summary>
        /// Releases the ShowWhenDragging child. The old reference survives in the local until
        /// Dispose.
        /// </summary>
        private void DestroyShowWhenDraggingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_ShowWhenDragging;
            m_ShowWhenDragging = null;
            RaisePropertyChanged("ShowWhenDragging");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ApplyToDimensionsAndNotes
        /// <summary>
        /// Boolean editor child under the name ApplyToDimensionsAndNotes.
        /// </summary>
        private EditableBoolViewModel m_ApplyToDimensionsAndNotes = null;

        /// <summary>
        /// Same steps for ApplyToDimensionsAndNotes. Being a separate field from
        /// ApplyToLinearDimension, it is destroyed separately.
        /// </summary>
        private void DestroyApplyToDimensionsAndNotesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_ApplyToDimensionsAndNotes;
            m_ApplyToDimensionsAndNotes = null;
            RaisePropertyChanged("ApplyToDimensionsAndNotes");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceHeightAs

        /// <summary>
        /// Nested EditableToleranceHeightMethodViewModel child, derived from
        /// EditableToleranceHeightBase.
        /// </summary>
        private EditableToleranceHeightMethodViewModel m_ToleranceHeightAs = null;

        /// <summary>
        /// Releases the tolerance-height child. ToleranceTextHeight is a separate double editor
        /// with its own destroyer.
        /// </summary>
        private void DestroyToleranceHeightAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableToleranceHeightMethodViewModel oldValue = m_ToleranceHeightAs;
            m_ToleranceHeightAs = null;
            RaisePropertyChanged("ToleranceHeightAs");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region IsBold
        /// <summary>
        /// Boolean editor child under the name IsBold.
        /// </summary>
        private EditableBoolViewModel m_IsBold = null;

        /// <summary>
        /// Clears and disposes IsBold alone. IsItalic, IsUnderline and IsFilled each need their own
        /// call.
        /// </summary>
        private void DestroyIsBoldProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_IsBold;
            m_IsBold = null;
            RaisePropertyChanged("IsBold");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region IsItalic
        /// <summary>
        /// Boolean editor child under the name IsItalic.
        /// </summary>
        private EditableBoolViewModel m_IsItalic = null;

        /// <summary>
        /// Same steps for IsItalic. The notification fires whether or not an editor was present.
        /// </summary>
        private void DestroyIsItalicProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_IsItalic;
            m_IsItalic = null;
            RaisePropertyChanged("IsItalic");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region IsUnderline
        /// <summary>
        /// Boolean editor child under the name IsUnderline.
        /// </summary>
        private EditableBoolViewModel m_IsUnderline = null;

        /// <summary>
        /// Releases IsUnderline after listeners see it become null.
        /// </summary>
        private void DestroyIsUnderlineProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_IsUnderline;
            m_IsUnderline = null;
            RaisePropertyChanged("IsUnderline");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region IsFilled
        /// <summary>
        /// Boolean editor child under the name IsFilled. It is separate from m_ArrowStyleFilled.
        /// </summary>
        private EditableBoolViewModel m_IsFilled = null;

        /// <summary>
        /// Clears IsFilled only. ArrowStyleFilled keeps its editor.
        /// </summary>
        private void DestroyIsFilledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_IsFilled;
            m_IsFilled = null;
            RaisePropertyChanged("IsFilled");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region HorizontalScale
        /// <summary>
        /// Double editor under the name HorizontalScale.
        /// </summary>
        private EditableDoubleViewModel m_HorizontalScale = null;

        /// <summary>
        /// Same order for HorizontalScale. This field is unrelated to m_Scale, which has its own
        /// destroyer.
        /// </summary>
        private void DestroyHorizontalScaleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_HorizontalScale;
            m_HorizontalScale = null;
            RaisePropertyChanged("HorizontalScale");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region CharacterSpacing
        /// <summary>
        /// Double editor under the name CharacterSpacing.
        /// </summary>
        private EditableDoubleViewModel m_CharacterSpacing = null;

        /// <summary>
        /// Releases the CharacterSpacing editor after the change is raised.
        /// </summary>
        private void DestroyCharacterSpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_CharacterSpacing;
            m_CharacterSpacing = null;
            RaisePropertyChanged("CharacterSpacing");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LineSpacing
        /// <summary>
        /// Double editor under the name LineSpacing.
        /// </summary>
        private EditableDoubleViewModel m_LineSpacing = null;

        /// <summary>
        /// Clears LineSpacing only. The legacy spacing child and LegacyExtraSpacing are left alone.
        /// </summary>
        private void DestroyLineSpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LineSpacing;
            m_LineSpacing = null;
            RaisePropertyChanged("LineSpacing");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region OrdNegSigns
        /// <summary>
        /// Boolean editor child under the name OrdNegSigns.
        /// </summary>
        private EditableBoolViewModel m_OrdNegSigns = null;

        /// <summary>
        /// Same steps for OrdNegSigns. A second call finds the field null and disposes nothing.
        /// </summary>
        private void DestroyOrdNegSignsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_OrdNegSigns;
            m_OrdNegSigns = null;
            RaisePropertyChanged("OrdNegSigns");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region AngularPigTail
        /// <summary>
        /// Boolean editor child under the name AngularPigTail.
        /// </summary>
        private EditableBoolViewModel m_AngularPigTail = null;

        /// <summary>
        /// Releases AngularPigTail once its listeners have been notified.
        /// </summary>
        private void DestroyAngularPigTailProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_AngularPigTail;
            m_AngularPigTail = null;
            RaisePropertyChanged("AngularPigTail");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region PntDimDrag
        /// <summary>
        /// Boolean editor child under the name PntDimDrag.
        /// </summary>
        private EditableBoolViewModel m_PntDimDrag = null;

        /// <summary>
        /// Clears PntDimDrag only. PntDimAbsolute and the PntDimLabel fields have their own
        /// destroyers.
        /// </summary>
        private void DestroyPntDimDragProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_PntDimDrag;
            m_PntDimDrag = null;
            RaisePropertyChanged("PntDimDrag");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region PntDimAbsolute
        /// <summary>
        /// Boolean editor child under the name PntDimAbsolute.
        /// </summary>
        private EditableBoolViewModel m_PntDimAbsolute = null;

        /// <summary>
        /// Same order for PntDimAbsolute: null the field, raise the name, dispose the saved editor.
        /// </summary>
        private void DestroyPntDimAbsoluteProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_PntDimAbsolute;
            m_PntDimAbsolute = null;
            RaisePropertyChanged("PntDimAbsolute");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region CoordinateFormatID
        /// <summary>
        /// Integer editor under the name CoordinateFormatID. It pairs by name with the
        /// CoordinateFormats collection, but the two are stored and destroyed separately.
        /// </summary>
        private EditableIntViewModel m_CoordinateFormatID = null;

        /// <summary>
        /// Destroys the ID editor only. CoordinateFormats is still non-null afterwards if it held a
        /// collection.
        /// </summary>
        private void DestroyCoordinateFormatIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_CoordinateFormatID;
            m_CoordinateFormatID = null;
            RaisePropertyChanged("CoordinateFormatID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region CoordinateFormats

        /// <summary>
        /// Collection exposed through CoordinateFormats, with default (private) access.
        /// </summary>
        NativeObservableCollection m_CoordinateFormats = null;        
        
        /// <summary>
        /// Returns the stored collection or null. There is no setter, so callers cannot replace it.
        /// </summary>
        public NativeObservableCollection CoordinateFormats
        {
            get
            {
                return m_CoordinateFormats;
            }
        }
        /// <summary>
        /// Destroys the collection only. CoordinateFormatID keeps its editor, so the ID and the
        /// list can be cleared in either order.
        /// </summary>
        private void DestroyCoordinateFormatsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_CoordinateFormats;
             m_CoordinateFormats = null;
            RaisePropertyChanged("CoordinateFormats");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region FractionalUnitID
        /// <summary>
        /// Integer editor under the name FractionalUnitID, separate from the FractionalUnits
        /// collection.
        /// </summary>
        private EditableIntViewModel m_FractionalUnitID = null;

        /// <summary>
        /// Releases the ID editor. FractionalUnits is unaffected.
        /// </summary>
        private void DestroyFractionalUnitIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_FractionalUnitID;
            m_FractionalUnitID = null;
            RaisePropertyChanged("FractionalUnitID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region FractionalUnits

        /// <summary>
        /// Collection exposed through FractionalUnits, with default (private) access.
        /// </summary>
        NativeObservableCollection m_FractionalUnits = null;        
        
        /// <summary>
        /// Plain read of the field with no creation on demand.
        /// </summary>
        public NativeObservableCollection FractionalUnits
        {
            get
            {
                return m_FractionalUnits;
            }
        }
        /// <summary>
        /// Clears and disposes the FractionalUnits collection after listeners see the null.
        /// </summary>
        private void DestroyFractionalUnitsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_FractionalUnits;
             m_FractionalUnits = null;
            RaisePropertyChanged("FractionalUnits");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region Scale
        /// <summary>
        /// Double editor under the name Scale.
        /// </summary>
        private EditableDoubleViewModel m_Scale = null;

        /// <summary>
        /// Same steps for Scale. HorizontalScale is not touched.
        /// </summary>
        private void DestroyScaleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_Scale;
            m_Scale = null;
            RaisePropertyChanged("Scale");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LeadingZeros
        /// <summary>
        /// Boolean editor child under the name LeadingZeros.
        /// </summary>
        private EditableBoolViewModel m_LeadingZeros = null;

        /// <summary>
        /// Releases LeadingZeros only. TrailingZeros and Comma need their own calls.
        /// </summary>
        private void DestroyLeadingZerosProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LeadingZeros;
            m_LeadingZeros = null;
            RaisePropertyChanged("LeadingZeros");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region TrailingZeros
        /// <summary>
        /// Boolean editor child under the name TrailingZeros.
        /// </summary>
        private EditableBoolViewModel m_TrailingZeros = null;

        /// <summary>
        /// Same steps for TrailingZeros.
        /// </summary>
        private void DestroyTrailingZerosProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_TrailingZeros;
            m_TrailingZeros = null;
            RaisePropertyChanged("TrailingZeros");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region Comma
        /// <summary>
        /// Boolean editor child under the name Comma.
        /// </summary>
        private EditableBoolViewModel m_Comma = null;

        /// <summary>
        /// Clears and disposes the Comma child after notifying.
        /// </summary>
        private void DestroyCommaProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_Comma;
            m_Comma = null;
            RaisePropertyChanged("Comma");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region RadiusSymbolID
    /// <summary>
    /// Integer editor under the name RadiusSymbolID, paired by name with RadiusSymbols.
    /// </summary>
    EditableIntViewModel m_RadiusSymbolID = null;

        /// <summary>
        /// Destroys the radius ID editor only. The RadiusSymbols list stays.
        /// </summary>
        private void DestroyRadiusSymbolIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_RadiusSymbolID;
            m_RadiusSymbolID = null;
            RaisePropertyChanged("RadiusSymbolID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region RadiusSymbols

        /// <summary>
        /// Collection exposed through RadiusSymbols, with default (private) access.
        /// </summary>
        NativeObservableCollection m_RadiusSymbols = null;        
        
        /// <summary>
        /// Returns the field directly, null included.
        /// </summary>
        public NativeObservableCollection RadiusSymbols
        {
            get
            {
                return m_RadiusSymbols;
            }
        }
        /// <summary>
        /// Releases the radius symbol collection. RadiusSymbolID is not affected.
        /// </summary>
        private void DestroyRadiusSymbolsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_RadiusSymbols;
             m_RadiusSymbols = null;
            RaisePropertyChanged("RadiusSymbols");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DiameterSymbolID
    /// <summary>
    /// Integer editor under the name DiameterSymbolID, paired by name with DiameterSymbols.
    /// </summary>
    EditableIntViewModel m_DiameterSymbolID = null;

        /// <summary>
        /// Destroys the diameter ID editor only.
        /// </summary>
        private void DestroyDiameterSymbolIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_DiameterSymbolID;
            m_DiameterSymbolID = null;
            RaisePropertyChanged("DiameterSymbolID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DiameterSymbols

        /// <summary>
        /// Collection exposed through DiameterSymbols, with default (private) access.
        /// </summary>
        NativeObservableCollection m_DiameterSymbols = null;        
        
        /// <summary>
        /// Plain read of the field, null before assignment and after destruction.
        /// </summary>
        public NativeObservableCollection DiameterSymbols
        {
            get
            {
                return m_DiameterSymbols;
            }
        }
        /// <summary>
        /// Releases the diameter symbol collection after listeners see it go to null.
        /// </summary>
        private void DestroyDiameterSymbolsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_DiameterSymbols;
             m_DiameterSymbols = null;
            RaisePropertyChanged("DiameterSymbols");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region AngleSymbolID
    /// <summary>
    /// Integer editor under the name AngleSymbolID, paired by name with AngleSymbols.
    /// </summary>
    EditableIntViewModel m_AngleSymbolID = null;

        /// <summary>
        /// Destroys the angle ID editor only.
        /// </summary>
        private void DestroyAngleSymbolIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_AngleSymbolID;
            m_AngleSymbolID = null;
            RaisePropertyChanged("AngleSymbolID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region AngleSymbols

        /// <summary>
        /// Collection exposed through AngleSymbols, with default (private) access.
        /// </summary>
        NativeObservableCollection m_AngleSymbols = null;        
        
        /// <summary>
        /// Returns the field as is.
        /// </summary>
        public NativeObservableCollection AngleSymbols
        {
            get
            {
                return m_AngleSymbols;
            }
        }
        /// <summary>
        /// Releases the angle symbol collection. AngleSymbolID is not affected.
        /// </summary>
        private void DestroyAngleSymbolsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_AngleSymbols;
             m_AngleSymbols = null;
            RaisePropertyChanged("AngleSymbols");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region PntDimLabelID
        /// <summary>
        /// Integer editor under the name PntDimLabelID, paired by name with PntDimLabels.
        /// </summary>
        private EditableIntViewModel m_PntDimLabelID = null;

        /// <summary>
        /// Destroys the label ID editor only.
        /// </summary>
        private void DestroyPntDimLabelIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_PntDimLabelID;
            m_PntDimLabelID = null;
            RaisePropertyChanged("PntDimLabelID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region PntDimLabels

        /// <summary>
        /// Collection exposed through PntDimLabels, explicitly private.
        /// </summary>
        private NativeObservableCollection m_PntDimLabels = null;        
        
        /// <summary>
        /// Returns the field as is, with no setter.
        /// </summary>
        public NativeObservableCollection PntDimLabels
        {
            get
            {
                return m_PntDimLabels;
            }
        }
        /// <summary>
        /// Releases the label collection. PntDimLabelID keeps its editor.
        /// </summary>
        private void DestroyPntDimLabelsProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_PntDimLabels;
             m_PntDimLabels = null;
            RaisePropertyChanged("PntDimLabels");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowStyleID
        /// <summary>
        /// Integer editor under the name ArrowStyleID, paired by name with ArrowStyles.
        /// </summary>
        private EditableIntViewModel m_ArrowStyleID = null;

        /// <summary>
        /// Destroys the arrow style ID editor only. The ArrowStyleFilled and
        /// ArrowStyleApplyOrdinate flags keep their values.
        /// </summary>
        private void DestroyArrowStyleIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_ArrowStyleID;
            m_ArrowStyleID = null;
            RaisePropertyChanged("ArrowStyleID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowStyles

        /// <summary>
        /// Collection exposed through ArrowStyles, explicitly private.
        /// </summary>
        private NativeObservableCollection m_ArrowStyles = null;        
        
        /// <summary>
        /// Returns the field as is.
        /// </summary>
        public NativeObservableCollection ArrowStyles
        {
            get
            {
                return m_ArrowStyles;
            }
        }
        /// <summary>
        /// Releases the arrow style collection after notifying.
        /// </summary>
        private void DestroyArrowStylesProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_ArrowStyles;
             m_ArrowStyles = null;
            RaisePropertyChanged("ArrowStyles");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowStyleFilled
        /// <summary>
        /// Boolean editor child under the name ArrowStyleFilled.
        /// </summary>
        private EditableBoolViewModel m_ArrowStyleFilled = null;

        /// <summary>
        /// Same steps for ArrowStyleFilled. It is separate from IsFilled.
        /// </summary>
        private void DestroyArrowStyleFilledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_ArrowStyleFilled;
            m_ArrowStyleFilled = null;
            RaisePropertyChanged("ArrowStyleFilled");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowStyleApplyOrdinate
        /// <summary>
        /// Boolean editor child under the name ArrowStyleApplyOrdinate.
        /// </summary>
        private EditableBoolViewModel m_ArrowStyleApplyOrdinate = null;

        /// <summary>
        /// Clears and disposes ArrowStyleApplyOrdinate only.
        /// </summary>
        private void DestroyArrowStyleApplyOrdinateProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_ArrowStyleApplyOrdinate;
            m_ArrowStyleApplyOrdinate = null;
            RaisePropertyChanged("ArrowStyleApplyOrdinate");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowHeight
    /// <summary>
    /// Double editor under the name ArrowHeight, with default (private) access.
    /// </summary>
    EditableDoubleViewModel m_ArrowHeight = null;

        /// <summary>
        /// Releases ArrowHeight. ArrowWidth keeps its editor.
        /// </summary>
        private void DestroyArrowHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ArrowHeight;
            m_ArrowHeight = null;
            RaisePropertyChanged("ArrowHeight");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ArrowWidth
        /// <summary>
        /// Double editor under the name ArrowWidth.
        /// </summary>
        private EditableDoubleViewModel m_ArrowWidth = null;

        /// <summary>
        /// Same steps for ArrowWidth.
        /// </summary>
        private void DestroyArrowWidthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ArrowWidth;
            m_ArrowWidth = null;
            RaisePropertyChanged("ArrowWidth");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region WitnessGap
        /// <summary>
        /// Double editor under the name WitnessGap.
        /// </summary>
        private EditableDoubleViewModel m_WitnessGap = null;

        /// <summary>
        /// Releases WitnessGap only. WitnessExtension and the witness visibility child remain.
        /// </summary>
        private void DestroyWitnessGapProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_WitnessGap;
            m_WitnessGap = null;
            RaisePropertyChanged("WitnessGap");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region WitnessExtension
        /// <summary>
        /// Double editor under the name WitnessExtension.
        /// </summary>
        private EditableDoubleViewModel m_WitnessExtension = null;

        /// <summary>
        /// Same steps for WitnessExtension.
        /// </summary>
        private void DestroyWitnessExtensionProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_WitnessExtension;
            m_WitnessExtension = null;
            RaisePropertyChanged("WitnessExtension");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacySlant
        /// <summary>
        /// Double editor under the name LegacySlant.
        /// </summary>
        private EditableDoubleViewModel m_LegacySlant = null;

        /// <summary>
        /// Clears and disposes LegacySlant after notifying.
        /// </summary>
        private void DestroyLegacySlantProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LegacySlant;
            m_LegacySlant = null;
            RaisePropertyChanged("LegacySlant");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyRotation
        /// <summary>
        /// Double editor under the name LegacyRotation.
        /// </summary>
        private EditableDoubleViewModel m_LegacyRotation = null;

        /// <summary>
        /// Same steps for LegacyRotation.
        /// </summary>
        private void DestroyLegacyRotationProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LegacyRotation;
            m_LegacyRotation = null;
            RaisePropertyChanged("LegacyRotation");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyAspectRatio
        /// <summary>
        /// Double editor under the name LegacyAspectRatio.
        /// </summary>
        private EditableDoubleViewModel m_LegacyAspectRatio = null;

        /// <summary>
        /// Releases LegacyAspectRatio only.
        /// </summary>
        private void DestroyLegacyAspectRatioProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LegacyAspectRatio;
            m_LegacyAspectRatio = null;
            RaisePropertyChanged("LegacyAspectRatio");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyCharWidth
        /// <summary>
        /// Double editor under the name LegacyCharWidth.
        /// </summary>
        private EditableDoubleViewModel m_LegacyCharWidth = null;

        /// <summary>
        /// Same steps for LegacyCharWidth.
        /// </summary>
        private void DestroyLegacyCharWidthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LegacyCharWidth;
            m_LegacyCharWidth = null;
            RaisePropertyChanged("LegacyCharWidth");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyExtraSpacing
        /// <summary>
        /// Double editor under the name LegacyExtraSpacing.
        /// </summary>
        private EditableDoubleViewModel m_LegacyExtraSpacing = null;

        /// <summary>
        /// Releases LegacyExtraSpacing. The nested legacy spacing child is separate.
        /// </summary>
        private void DestroyLegacyExtraSpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_LegacyExtraSpacing;
            m_LegacyExtraSpacing = null;
            RaisePropertyChanged("LegacyExtraSpacing");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesBase
        /// <summary>
        /// First of six boolean LegacyLines... editors (Base, Cap, Under, Over, Top, Bottom), plus
        /// Right and Left below. Each is destroyed on its own.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesBase = null;

        /// <summary>
        /// Clears LegacyLinesBase only.
        /// </summary>
        private void DestroyLegacyLinesBaseProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesBase;
            m_LegacyLinesBase = null;
            RaisePropertyChanged("LegacyLinesBase");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesCap
        /// <summary>
        /// Boolean editor child under the name LegacyLinesCap.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesCap = null;

        /// <summary>
        /// Same steps for LegacyLinesCap.
        /// </summary>
        private void DestroyLegacyLinesCapProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesCap;
            m_LegacyLinesCap = null;
            RaisePropertyChanged("LegacyLinesCap");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesUnder
        /// <summary>
        /// Boolean editor child under the name LegacyLinesUnder.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesUnder = null;

        /// <summary>
        /// Releases LegacyLinesUnder after notifying.
        /// </summary>
        private void DestroyLegacyLinesUnderProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesUnder;
            m_LegacyLinesUnder = null;
            RaisePropertyChanged("LegacyLinesUnder");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesOver
        /// <summary>
        /// Boolean editor child under the name LegacyLinesOver.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesOver = null;

        /// <summary>
        /// Same steps for LegacyLinesOver.
        /// </summary>
        private void DestroyLegacyLinesOverProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesOver;
            m_LegacyLinesOver = null;
            RaisePropertyChanged("LegacyLinesOver");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesTop
        /// <summary>
        /// Boolean editor child under the name LegacyLinesTop.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesTop = null;

        /// <summary>
        /// Releases LegacyLinesTop only.
        /// </summary>
        private void DestroyLegacyLinesTopProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesTop;
            m_LegacyLinesTop = null;
            RaisePropertyChanged("LegacyLinesTop");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesBottom
        /// <summary>
        /// Boolean editor child under the name LegacyLinesBottom.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesBottom = null;

        /// <summary>
        /// Same steps for LegacyLinesBottom.
        /// </summary>
        private void DestroyLegacyLinesBottomProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesBottom;
            m_LegacyLinesBottom = null;
            RaisePropertyChanged("LegacyLinesBottom");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesRight
        /// <summary>
        /// Boolean editor child under the name LegacyLinesRight.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesRight = null;

        /// <summary>
        /// Releases LegacyLinesRight only.
        /// </summary>
        private void DestroyLegacyLinesRightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesRight;
            m_LegacyLinesRight = null;
            RaisePropertyChanged("LegacyLinesRight");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region LegacyLinesLeft
        /// <summary>
        /// Boolean editor child under the name LegacyLinesLeft.
        /// </summary>
        private EditableBoolViewModel m_LegacyLinesLeft = null;

        /// <summary>
        /// Same steps for LegacyLinesLeft.
        /// </summary>
        private void DestroyLegacyLinesLeftProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_LegacyLinesLeft;
            m_LegacyLinesLeft = null;
            RaisePropertyChanged("LegacyLinesLeft");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ToleranceTextHeight
        /// <summary>
        /// Double editor under the name ToleranceTextHeight. It is separate from the
        /// ToleranceHeightAs child.
        /// </summary>
        private EditableDoubleViewModel m_ToleranceTextHeight = null;

        /// <summary>
        /// Releases ToleranceTextHeight only.
        /// </summary>
        private void DestroyToleranceTextHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ToleranceTextHeight;
            m_ToleranceTextHeight = null;
            RaisePropertyChanged("ToleranceTextHeight");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceTypeID
        /// <summary>
        /// Integer editor under the name ToleranceTypeID, paired by name with ToleranceTypes.
        /// </summary>
        private EditableIntViewModel m_ToleranceTypeID = null;

        /// <summary>
        /// Destroys the tolerance type ID editor only.
        /// </summary>
        private void DestroyToleranceTypeIDProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_ToleranceTypeID;
            m_ToleranceTypeID = null;
            RaisePropertyChanged("ToleranceTypeID");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceTypes

        /// <summary>
        /// Collection exposed through ToleranceTypes, explicitly private.
        /// </summary>
        private NativeObservableCollection m_ToleranceTypes = null;        
        
        /// <summary>
        /// Returns the field as is, with no setter.
        /// </summary>
        public NativeObservableCollection ToleranceTypes
        {
            get
            {
                return m_ToleranceTypes;
            }
        }
        /// <summary>
        /// Releases the tolerance type collection. ToleranceTypeID keeps its editor.
        /// </summary>
        private void DestroyToleranceTypesProperty()
        {
            m_InPropertyDestroyer = true;
            NativeObservableCollection oldValue=m_ToleranceTypes;
             m_ToleranceTypes = null;
            RaisePropertyChanged("ToleranceTypes");
            if(null!=oldValue)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceValue1
        /// <summary>
        /// First of two double tolerance value editors.
        /// </summary>
        private EditableDoubleViewModel m_ToleranceValue1 = null;

        /// <summary>
        /// Clears ToleranceValue1 only. ToleranceValue2 stays.
        /// </summary>
        private void DestroyToleranceValue1Property()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ToleranceValue1;
            m_ToleranceValue1 = null;
            RaisePropertyChanged("ToleranceValue1");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceValue2
        /// <summary>
        /// Second double tolerance value editor.
        /// </summary>
        private EditableDoubleViewModel m_ToleranceValue2 = null;

        /// <summary>
        /// Same steps for ToleranceValue2.
        /// </summary>
        private void DestroyToleranceValue2Property()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ToleranceValue2;
            m_ToleranceValue2 = null;
            RaisePropertyChanged("ToleranceValue2");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceDinNum
        /// <summary>
        /// Integer editor under the name ToleranceDinNum, separate from the string editor
        /// ToleranceDinStr.
        /// </summary>
        private EditableIntViewModel m_ToleranceDinNum = null;

        /// <summary>
        /// Releases ToleranceDinNum only.
        /// </summary>
        private void DestroyToleranceDinNumProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = m_ToleranceDinNum;
            m_ToleranceDinNum = null;
            RaisePropertyChanged("ToleranceDinNum");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region ToleranceDinStr
        /// <summary>
        /// String editor under the name ToleranceDinStr.
        /// </summary>
        private EditableStringViewModel m_ToleranceDinStr = null;

        /// <summary>
        /// Same steps for ToleranceDinStr.
        /// </summary>
        private void DestroyToleranceDinStrProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_ToleranceDinStr;
            m_ToleranceDinStr = null;
            RaisePropertyChanged("ToleranceDinStr");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

        #region DisplayGroup
        /// <summary>
        /// Boolean editor child under the name DisplayGroup.
        /// </summary>
        private EditableBoolViewModel m_DisplayGroup = null;

        /// <summary>
        /// Releases DisplayGroup after notifying. It is the last editor field before the commands.
        /// </summary>
        private void DestroyDisplayGroupProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_DisplayGroup;
            m_DisplayGroup = null;
            RaisePropertyChanged("DisplayGroup");
            if (oldValue != null)
                oldValue.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region Commands

        /// <summary>
        /// DisplayName from System.ComponentModel gives the property a display name, here the same
        /// as its member name.
        /// </summary>
        [DisplayName("SaveDefaultsCommand")]
        public ICommand SaveDefaultsCommand
        {
            // Returns the stored command or null. With no setter, the only change to it in this
            // class is the clear in its destroyer.
            get
            {
                return m_SaveDefaultsCommand;
            }     
        }
        /// <summary>
        /// Command instance behind SaveDefaultsCommand, typed as the ICommand interface.
        /// </summary>
        private ICommand m_SaveDefaultsCommand=null;
        
        /// <summary>
        /// Command variant of the destroy steps. ICommand does not derive from IDisposable, so the
        /// old command is disposed only when its runtime type also implements IDisposable.
        /// </summary>
        private void DestroySaveDefaultsCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_SaveDefaultsCommand;
            m_SaveDefaultsCommand = null;
            RaisePropertyChanged("SaveDefaultsCommand");
			// The as-cast gives null both for a non-disposable command and for a null field, so
			// the single check below covers both cases.
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for LoadDefaultsCommand, matching its member name.
        /// </summary>
        [DisplayName("LoadDefaultsCommand")]
        public ICommand LoadDefaultsCommand
        {
            get
            {
                // Plain read of the field, null before assignment.
                return m_LoadDefaultsCommand;
            }     
        }
        /// <summary>
        /// Command instance behind LoadDefaultsCommand.
        /// </summary>
        private ICommand m_LoadDefaultsCommand=null;
        
        /// <summary>
        /// Same steps as the save command's destroyer: clear, notify, then dispose only if the
        /// command is IDisposable.
        /// </summary>
        private void DestroyLoadDefaultsCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_LoadDefaultsCommand;
            m_LoadDefaultsCommand = null;
            RaisePropertyChanged("LoadDefaultsCommand");
			// A command that does not implement IDisposable is simply dropped once the field is
			// nulled.
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for SelectTrueTypeCommand.
        /// </summary>
        [DisplayName("SelectTrueTypeCommand")]
        public ICommand SelectTrueTypeCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_SelectTrueTypeCommand;
            }     
        }
        /// <summary>
        /// Command instance behind SelectTrueTypeCommand.
        /// </summary>
        private ICommand m_SelectTrueTypeCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes the TrueType selection command.
        /// </summary>
        private void DestroySelectTrueTypeCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_SelectTrueTypeCommand;
            m_SelectTrueTypeCommand = null;
            RaisePropertyChanged("SelectTrueTypeCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for SelectDimensionTextHeightCommand.
        /// </summary>
        [DisplayName("SelectDimensionTextHeightCommand")]
        public ICommand SelectDimensionTextHeightCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_SelectDimensionTextHeightCommand;
            }     
        }
        /// <summary>
        /// Command instance behind SelectDimensionTextHeightCommand. It is independent of the
        /// DimensionTextHeight editor.
        /// </summary>
        private ICommand m_SelectDimensionTextHeightCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes this command. m_DimensionTextHeight is not touched.
        /// </summary>
        private void DestroySelectDimensionTextHeightCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_SelectDimensionTextHeightCommand;
            m_SelectDimensionTextHeightCommand = null;
            RaisePropertyChanged("SelectDimensionTextHeightCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for DimensionAddSymbolCommand.
        /// </summary>
        [DisplayName("DimensionAddSymbolCommand")]
        public ICommand DimensionAddSymbolCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_DimensionAddSymbolCommand;
            }     
        }
        /// <summary>
        /// Command instance behind DimensionAddSymbolCommand.
        /// </summary>
        private ICommand m_DimensionAddSymbolCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes the dimension add-symbol command. The DimensionText
        /// editor stays.
        /// </summary>
        private void DestroyDimensionAddSymbolCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_DimensionAddSymbolCommand;
            m_DimensionAddSymbolCommand = null;
            RaisePropertyChanged("DimensionAddSymbolCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for ToleranceText1AddSymbolCommand.
        /// </summary>
        [DisplayName("ToleranceText1AddSymbolCommand")]
        public ICommand ToleranceText1AddSymbolCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_ToleranceText1AddSymbolCommand;
            }     
        }
        /// <summary>
        /// Command instance behind ToleranceText1AddSymbolCommand.
        /// </summary>
        private ICommand m_ToleranceText1AddSymbolCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes the first tolerance add-symbol command.
        /// </summary>
        private void DestroyToleranceText1AddSymbolCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_ToleranceText1AddSymbolCommand;
            m_ToleranceText1AddSymbolCommand = null;
            RaisePropertyChanged("ToleranceText1AddSymbolCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for ToleranceText2AddSymbolCommand.
        /// </summary>
        [DisplayName("ToleranceText2AddSymbolCommand")]
        public ICommand ToleranceText2AddSymbolCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_ToleranceText2AddSymbolCommand;
            }     
        }
        /// <summary>
        /// Command instance behind ToleranceText2AddSymbolCommand.
        /// </summary>
        private ICommand m_ToleranceText2AddSymbolCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes the second tolerance add-symbol command.
        /// </summary>
        private void DestroyToleranceText2AddSymbolCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_ToleranceText2AddSymbolCommand;
            m_ToleranceText2AddSymbolCommand = null;
            RaisePropertyChanged("ToleranceText2AddSymbolCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for ResetTextCommand.
        /// </summary>
        [DisplayName("ResetTextCommand")]
        public ICommand ResetTextCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_ResetTextCommand;
            }     
        }
        /// <summary>
        /// Command instance behind ResetTextCommand.
        /// </summary>
        private ICommand m_ResetTextCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes ResetTextCommand. A second call raises the name again
        /// and disposes nothing.
        /// </summary>
        private void DestroyResetTextCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_ResetTextCommand;
            m_ResetTextCommand = null;
            RaisePropertyChanged("ResetTextCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for FlipSweepCommand.
        /// </summary>
        [DisplayName("FlipSweepCommand")]
        public ICommand FlipSweepCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_FlipSweepCommand;
            }     
        }
        /// <summary>
        /// Command instance behind FlipSweepCommand.
        /// </summary>
        private ICommand m_FlipSweepCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes FlipSweepCommand. The AngularDirectionAs child is
        /// separate.
        /// </summary>
        private void DestroyFlipSweepCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_FlipSweepCommand;
            m_FlipSweepCommand = null;
            RaisePropertyChanged("FlipSweepCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for FlipDirectionCommand.
        /// </summary>
        [DisplayName("FlipDirectionCommand")]
        public ICommand FlipDirectionCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_FlipDirectionCommand;
            }     
        }
        /// <summary>
        /// Command instance behind FlipDirectionCommand.
        /// </summary>
        private ICommand m_FlipDirectionCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes FlipDirectionCommand.
        /// </summary>
        private void DestroyFlipDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_FlipDirectionCommand;
            m_FlipDirectionCommand = null;
            RaisePropertyChanged("FlipDirectionCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        /// <summary>
        /// Display name for FactorsCommand.
        /// </summary>
        [DisplayName("FactorsCommand")]
        public ICommand FactorsCommand
        {
            get
            {
                // Returns the stored command or null.
                return m_FactorsCommand;
            }     
        }
        /// <summary>
        /// Command instance behind FactorsCommand.
        /// </summary>
        private ICommand m_FactorsCommand=null;
        
        /// <summary>
        /// Clears and conditionally disposes FactorsCommand, the last command destroyer.
        /// </summary>
        private void DestroyFactorsCommandProperty()
        {
            m_InPropertyDestroyer = true;
			ICommand oldValue=m_FactorsCommand;
            m_FactorsCommand = null;
            RaisePropertyChanged("FactorsCommand");
			IDisposable asDisposable=oldValue as IDisposable;
			if(asDisposable!=null)
            	asDisposable.Dispose();
            GC.KeepAlive(this);
        }	
        #endregion

       
		#region destroyer
		/// <summary>
		/// HandleProcessCorruptedStateExceptions from System.Runtime.ExceptionServices lets
		/// handlers in this method see corrupted-state exceptions on the .NET Framework. MarshalAs
		/// U1 on the parameter marshals the flag as a one-byte boolean.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// disposing is true for an explicit Dispose and false on the finalizer path, and the
			// two branches do different amounts of work.
			if (disposing)
			{
				// try/finally makes sure base.Dispose(true) runs whatever happens in the local
				// block.
				try
				{
                    // Shares the flag with DestroyInstance. If that already ran, this check finds
                    // the flag set and skips the assignment. No child field is cleared here.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
				}
				finally
				{
					// Base cleanup always follows the local step on the explicit path.
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base runs and no field of this class is read,
				// since managed objects it refers to may already have been finalized.
				base.Dispose(false);
			}
		}
		#endregion

        #region Nested Classes
 
        /// <summary>
        /// Concrete editor stored in HvpModeAs. On top of EditableHvpModeBase it adds only its own
        /// disposed flag and a Dispose override shaped like the outer class's.
        /// </summary>
        public class EditableHvpModeViewModel : EditableHvpModeBase
        {
            /// <summary>
            /// This child's own flag, separate from the outer view model's m_IsDisposed. Disposing
            /// one leaves the other's flag unchanged.
            /// </summary>
            bool m_IsDisposed = false;
            /// <summary>
            /// Sets this child's flag once; repeat calls find it set.
            /// </summary>
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            /// <summary>
            /// Empty body, so a call has no effect.
            /// </summary>
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same explicit and finalizer split as the outer Dispose, applied to this child.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        // Marks this child disposed before its base cleanup runs.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						// Runs even if the local block throws, because it sits in finally.
						base.Dispose(true);
					}
				}
				else
				{
					// Finalizer path: only EditableHvpModeBase's cleanup runs.
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in ArcSymbolAs, adding a disposed flag and a Dispose override to
        /// ArcSymbolMethodEditor.
        /// </summary>
        public class EditableArcSymbolMethodViewModel : ArcSymbolMethodEditor
        {
            /// <summary>
            /// Flag local to this arc-symbol child.
            /// </summary>
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Explicit disposal sets the flag and then always calls the ArcSymbolMethodEditor
			/// cleanup. The finalizer path calls only that base.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in TextOrientationAs, built on TextOrientationEditor.
        /// </summary>
        public class EditableTextOrientationViewModel : TextOrientationEditor
        {
            /// <summary>
            /// Flag local to this orientation child.
            /// </summary>
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Flag first, then base cleanup in finally. The finalizer path skips the flag.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in TextDirectionAs, built on TextDirectionValue.
        /// </summary>
        public class EditableTextDirectionViewModel : TextDirectionValue
        {
            /// <summary>
            /// Flag local to this direction child.
            /// </summary>
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same split: the explicit path sets the flag then calls base Dispose(true), and the
			/// finalizer path calls base Dispose(false) only.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in WitnessVisibleAs, built on EditableWitnessVisibleBase.
        /// </summary>
        public class EditableWitnessVisibleViewModel : EditableWitnessVisibleBase
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Explicit disposal always reaches EditableWitnessVisibleBase's cleanup through
			/// finally.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in LeadersVisibleAs, built on EditableLeadersVisibleBase.
        /// </summary>
        public class EditableLeadersVisibleViewModel : EditableLeadersVisibleBase
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same disposal shape as the witness editor, with its own separate flag.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in LeaderStyleAs, built on LeaderStyleValue.
        /// </summary>
        public class EditableLeaderStyleViewModel : LeaderStyleValue
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Sets this child's flag and then always hands off to the LeaderStyleValue cleanup.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in ArrowDirectionAs, built on ArrowDirectionValue.
        /// </summary>
        public class EditableArrowDirectionViewModel : ArrowDirectionValue
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Explicit path sets the flag, then calls the ArrowDirectionValue cleanup in finally.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in AngularDirectionAs, built on AngularDirectionEditor.
        /// </summary>
        public class EditableAngularDirectionViewModel : AngularDirectionEditor
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same split between the explicit and finalizer paths, with its own flag.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in TangentDimensionAs, built on EditableTangentDimensionBase.
        /// </summary>
        public class EditableTangentDimensionViewModel : EditableTangentDimensionBase
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Sets this child's flag and then always reaches the base cleanup.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in LegacySpacingAs, built on EditableLegacySpacingBase.
        /// </summary>
        public class EditableLegacySpacingViewModel : EditableLegacySpacingBase
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same disposal shape, with the base cleanup guaranteed by finally.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }
 
        /// <summary>
        /// Concrete editor stored in ToleranceHeightAs, built on EditableToleranceHeightBase.
        /// </summary>
        public class EditableToleranceHeightMethodViewModel : EditableToleranceHeightBase
        {
            bool m_IsDisposed = false;
            private void DestroyInstance()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
    
            private void FinalizeInstance()
            {
            }
        	#region destroyer
			/// <summary>
			/// Same disposal shape as the other nested editors, with its own separate disposed
			/// flag.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
			#endregion
       }

        /// <summary>
        /// Values follow declaration order, Radius 0 and Diameter 1, so reordering the members
        /// changes any integer stored or passed for them.
        /// </summary>
        public enum ArcSymbolMethod
            {
            Radius,
            Diameter
        	    }

        /// <summary>
        /// None 0, First 1, Second 2, Both 3, following declaration order.
        /// </summary>
        public enum WitnessVisible
            {
            None,
            First,
            Second,
            Both
        	    }

        /// <summary>
        /// Same numbering as WitnessVisible: None 0 through Both 3. The two enums are still
        /// distinct types.
        /// </summary>
        public enum LeadersVisible
            {
            None,
            First,
            Second,
            Both
        	    }

        /// <summary>
        /// Fixed 0 and Proportional 1.
        /// </summary>
        public enum LegacySpacing
            {
            Fixed,
            Proportional
        	    }

        /// <summary>
        /// Auto 0, Horizontal 1, Vertical 2, Parallel 3. Adding a member anywhere but the end
        /// shifts the later values.
        /// </summary>
        public enum HvpMode
            {
            Auto,
            Horizontal,
            Vertical,
            Parallel
        	    }

        /// <summary>
        /// Direction1 0 and Direction2 1.
        /// </summary>
        public enum TangentDimension
            {
            Direction1,
            Direction2
        	    }

        /// <summary>
        /// Standard 0 and Solid 1.
        /// </summary>
        public enum LeaderStyle
            {
            Standard,
            Solid
        	    }

        /// <summary>
        /// Inside 0 and Outside 1.
        /// </summary>
        public enum ArrowDirection
            {
            Inside,
            Outside
        	    }

        /// <summary>
        /// Sweep1 0 and Sweep2 1.
        /// </summary>
        public enum AngularDirection
            {
            Sweep1,
            Sweep2
        	    }

        /// <summary>
        /// MaintainRatio 0, UseFactors 1, CurrentValues 2.
        /// </summary>
        public enum ToleranceHeightMethod
            {
            MaintainRatio,
            UseFactors,
            CurrentValues
        	    }

        /// <summary>
        /// Aligned 0 and Unidirectional 1.
        /// </summary>
        public enum TextOrientation
            {
            Aligned,
            Unidirectional
        	    }

        /// <summary>
        /// Right 0, Left 1, Up 2, Down 3, following declaration order.
        /// </summary>
        public enum TextDirection
            {
            Right,
            Left,
            Up,
            Down
        	    }
        #endregion
    }
}
