/*
 * Holds the state of a drafting-note dialog as editable value wrappers, commands and a native font
 * collection, and tears each of them down on request. Each wrapper or command lives in a private
 * field, and only the commands and the font collection are exposed through getters here. Every
 * Destroy method follows the same sequence: it sets the inherited m_InPropertyDestroyer flag,
 * moves the field into a local, nulls the field, raises a change notification under the property's
 * name, disposes the detached object and keeps this instance alive to that point. The nested
 * editor types add only a disposal override that records disposal and forwards to their base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;





namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Derives from DraftingNoteManagerDialogViewModel, which supplies RaisePropertyChanged, the
    /// Dispose(bool) being overridden and the m_InPropertyDestroyer flag, since the class is not
    /// partial and declares none of these. The class adds the fields, the getters and the
    /// per-property teardown steps.
    /// </summary>
    public class DraftingNoteManagerViewModel : DraftingNoteManagerDialogViewModel
    {
        #region enum Declarations

        /// <summary>
        /// Members take implicit values in declaration order, so Point is 0 and Curve is 1, and
        /// default(NoteType) is Point. Reordering or inserting members changes the number behind
        /// any value that is stored or converted as an integer.
        /// </summary>
        public enum NoteType
        {
            Point, Curve
        }

        /// <summary>
        /// Right is 0, Left is 1, Up is 2 and Down is 3, so default(DrawDirection) is Right.
        /// </summary>
        public enum DrawDirection
        {
            Right, Left, Up, Down
        }

        /// <summary>
        /// Left is 0, Center is 1 and Right is 2. This Left and Right are distinct from the members
        /// of the same name in DrawDirection and HorizontalOrigin, so references must stay
        /// qualified by the enum type.
        /// </summary>
        public enum TextJustification
        {
            Left, Center, Right
        }

        /// <summary>
        /// Left is 0, Middle is 1 and Right is 2. Middle also appears in VerticalOrigin with a
        /// different value (1 there as well, but as a separate type), so the two cannot be compared
        /// without a cast.
        /// </summary>
        public enum HorizontalOrigin
        {
            Left, Middle, Right
        }

        /// <summary>
        /// Top is 0, Middle is 1, Baseline is 2 and Bottom is 3. Baseline sits between Middle and
        /// Bottom, so any code that converts to int must use that order.
        /// </summary>
        public enum VerticalOrigin
        {
            Top, Middle, Baseline, Bottom
        }

        /// <summary>
        /// None is 0, Vertical is 1, Horizontal is 2 and Both is 3, so default(MirrorAxis) is None.
        /// The type has no Flags attribute, so each member is a separate choice rather than a
        /// combination of bits.
        /// </summary>
        public enum MirrorAxis
        {
            None, Vertical, Horizontal, Both
        }

        /// <summary>
        /// Simple is 0 and Segmented is 1, so an unset LeaderType reads as Simple.
        /// </summary>
        public enum LeaderType
        {
            Simple, Segmented
        }

        /// <summary>
        /// Values run from Wedge at 0 to None at 7. None is last, so default(ArrowheadStyle) is
        /// Wedge and not None, and code that needs "no arrowhead" as a starting value must set None
        /// explicitly.
        /// </summary>
        public enum ArrowheadStyle
        {
            Wedge, Triangle, OpenTriangle, Circle, Rectangle, Slash, Integral, None
        }
        #endregion

        #region Disposal

        /// <summary>
        /// Starts false and becomes true on the first Dispose(true). The base Dispose is reached on
        /// every call whether or not it is set.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// MarshalAs U1 passes the bool as a single byte when the method is reached across interop.
        /// With disposing true, which is the explicit Dispose path, the flag is recorded before the
        /// base runs. With false, which is the finalizer path, the flag is left alone and control
        /// goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // A second Dispose(true) finds the flag already true, skips the assignment and
                // still forwards to the base. Repeated disposal therefore depends on the base
                // handling repeat calls.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
                base.Dispose(disposing);
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Prerequisite Services

        #endregion

        #region Value Objects

        #endregion

        #region Service Proxies

        #endregion

        #region Data Member Declarations

        /// <summary>
        /// Toast state is a bool wrapper and a string wrapper. Each has its own destroyer, so
        /// clearing one leaves the other in place.
        /// </summary>
        EditableBoolViewModel m_IsToastActive;
        EditableStringViewModel m_ToastMessage;
        /// <summary>
        /// Command fields behind the public ICommand getters below. The getters return these fields
        /// directly, so a getter yields null once its destroyer has run.
        /// </summary>
        ICommand m_SaveDefaultsCommand;
        ICommand m_LoadDefaultsCommand;
        ICommand m_ReselectBasePointCommand;
        ICommand m_ReselectCurveCommand;
        ICommand m_AddSymbolCommand;
        ICommand m_EditLegacyNoteCommand;
        ICommand m_ConvertLegacyFontCommand;
        ICommand m_LoadFileCommand;
        ICommand m_SelectTrueTypeCommand;
        ICommand m_SelectHeightCommand;
        ICommand m_CloseToastMessageCommand;
        ICommand m_ArcTopOutsideCommand;
        ICommand m_ArcTopInsideCommand;
        ICommand m_ArcBaseOutsideCommand;
        ICommand m_ArcBaseInsideCommand;
        ICommand m_AddLeaderCommand;
        ICommand m_DeleteLeaderCommand;
        ICommand m_DeleteAllLeadersCommand;
        /// <summary>
        /// Wrappers for the note kind, text style flags, justification and the text itself. This
        /// instance owns each one and disposes it only after detaching it from the field.
        /// </summary>
        EditableNoteTypeViewModel m_CreateNoteType;
        EditableBoolViewModel m_RestoreText;
        EditableBoolViewModel m_IsBold;
        EditableBoolViewModel m_IsItalic;
        EditableBoolViewModel m_IsUnderline;
        EditableBoolViewModel m_IsFilled;
        EditableBoolViewModel m_IsOutlineBox;
        EditableTextJustificationViewModel m_JustifyAs;
        EditableStringViewModel m_Text;
        /// <summary>
        /// Numeric wrappers for text scale, spacing and angle, and the draw-direction editor. Each
        /// is cleared and disposed independently by its own destroyer.
        /// </summary>
        EditableDoubleViewModel m_HorizontalScale;
        EditableDoubleViewModel m_CharacterSpacing;
        EditableDoubleViewModel m_LineSpacing;
        EditableDoubleViewModel m_LineAngle;
        EditableDrawDirectionViewModel m_DrawTo;
        /// <summary>
        /// Font list held as a NativeObservableCollection, exposed through FontReferences and
        /// released like the wrappers, by direct Dispose after notification.
        /// </summary>
        NativeObservableCollection m_FontReferences;
        EditableDoubleViewModel m_Height;
        /// <summary>
        /// Arc settings: a flag wrapper plus radius and angle wrappers. Destroying the flag does
        /// not clear the radius or the angle.
        /// </summary>
        EditableBoolViewModel m_IsCreatingArc;
        EditableDoubleViewModel m_ArcRadius;
        EditableDoubleViewModel m_ArcAngle;
        /// <summary>
        /// Origin and mirror editors use the nested types declared at the end of the class, so
        /// their disposal runs through those overrides.
        /// </summary>
        EditableHorizontalOriginViewModel m_HorizontalShift;
        EditableVerticalOriginViewModel m_VerticalShift;
        EditableMirrorAxisViewModel m_MirrorOn;
        /// <summary>
        /// Leader and arrowhead settings. The length and width wrappers and their factor
        /// counterparts are separate objects, each with its own destroyer.
        /// </summary>
        EditableLeaderTypeViewModel m_CreateLeadersAs;
        EditableArrowheadStyleViewModel m_DefineArrowheadsAs;
        EditableBoolViewModel m_FillArrowhead;
        EditableDoubleViewModel m_ArrowheadLength;
        EditableDoubleViewModel m_ArrowheadWidth;
        EditableBoolViewModel m_UseArrowheadFactors;
        EditableDoubleViewModel m_ArrowheadLengthFactor;
        EditableDoubleViewModel m_ArrowheadWidthFactor;
        /// <summary>
        /// Association and output flags, each a separate bool wrapper released by its own
        /// destroyer.
        /// </summary>
        EditableBoolViewModel m_AssociateToPlane;
        EditableBoolViewModel m_AssociateToPointOrCurve;
        EditableBoolViewModel m_AssociateToLeaders;
        EditableBoolViewModel m_CreateGeometry;
        EditableBoolViewModel m_ApplyToDimensionsAndNotes;

        #endregion

        #region Commands

        #endregion

        #region Command Executors

        /// <summary>
        /// Passes the name unchanged to the base. Every destroyer calls this after nulling its
        /// field, so a listener that reads a getter during the notification already sees null.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        #endregion

        #region Command Delegate to Validate Command Execution

        #endregion

        #region Declared Methods

        #endregion

        #region Property Destroyers

        /// <summary>
        /// Teardown for the toast-active wrapper, and the sequence every destroyer below repeats.
        /// Calling it twice is harmless for the field: the second call finds null, skips Dispose
        /// through the null-conditional and still raises the IsToastActive notification.
        /// </summary>
        void DestroyIsToastActiveProperty()
        {
            // The flag is set before anything else, so it is already set while the notification
            // goes out and listeners can check it.
            m_InPropertyDestroyer = true;
            var vm = m_IsToastActive;
            // The field is cleared before notifying and the old object is disposed only after
            // notifying. Because of this order, the field never hands out an object that has
            // already been disposed.
            m_IsToastActive = null;
            RaisePropertyChanged("IsToastActive");
            vm?.Dispose();
            // Keeps this instance reachable until this point, so it cannot be collected or
            // finalized while the disposal above is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The string passed to RaisePropertyChanged is not checked by the compiler. If a property
        /// name changes, the literal here must change with it or listeners will miss the
        /// notification.
        /// </summary>
        void DestroyToastMessageProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ToastMessage;
            m_ToastMessage = null;
            RaisePropertyChanged("ToastMessage");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayName carries the same text as the property name. The getter has no backing logic
        /// beyond returning the field.
        /// </summary>
        [DisplayName("SaveDefaultsCommand")]
        public ICommand SaveDefaultsCommand { get { return m_SaveDefaultsCommand; } }
        /// <summary>
        /// Commands are typed as ICommand, so the IDisposable cast decides whether any disposal
        /// happens. A command that does not implement IDisposable is simply dropped once the field
        /// is nulled.
        /// </summary>
        void DestroySaveDefaultsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_SaveDefaultsCommand;
            m_SaveDefaultsCommand = null;
            RaisePropertyChanged("SaveDefaultsCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Trace of two calls: the first detaches the command, notifies LoadDefaultsCommand and
        /// disposes it. The second sees a null field, notifies again and disposes nothing.
        /// </summary>
        [DisplayName("LoadDefaultsCommand")]
        public ICommand LoadDefaultsCommand { get { return m_LoadDefaultsCommand; } }
        void DestroyLoadDefaultsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_LoadDefaultsCommand;
            m_LoadDefaultsCommand = null;
            RaisePropertyChanged("LoadDefaultsCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// ReselectBasePointCommand and ReselectCurveCommand are torn down independently, so
        /// clearing one leaves the other's getter non-null.
        /// </summary>
        [DisplayName("ReselectBasePointCommand")]
        public ICommand ReselectBasePointCommand { get { return m_ReselectBasePointCommand; } }
        void DestroyReselectBasePointCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ReselectBasePointCommand;
            m_ReselectBasePointCommand = null;
            RaisePropertyChanged("ReselectBasePointCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectCurveCommand")]
        public ICommand ReselectCurveCommand { get { return m_ReselectCurveCommand; } }
        void DestroyReselectCurveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ReselectCurveCommand;
            m_ReselectCurveCommand = null;
            RaisePropertyChanged("ReselectCurveCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each command destroyer touches only its own field, so the order in which callers destroy
        /// commands does not change the outcome.
        /// </summary>
        [DisplayName("AddSymbolCommand")]
        public ICommand AddSymbolCommand { get { return m_AddSymbolCommand; } }
        void DestroyAddSymbolCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_AddSymbolCommand;
            m_AddSymbolCommand = null;
            RaisePropertyChanged("AddSymbolCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The legacy-note and legacy-font commands follow the same detach, notify and
        /// conditional-dispose order as the other commands.
        /// </summary>
        [DisplayName("EditLegacyNoteCommand")]
        public ICommand EditLegacyNoteCommand { get { return m_EditLegacyNoteCommand; } }
        void DestroyEditLegacyNoteCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_EditLegacyNoteCommand;
            m_EditLegacyNoteCommand = null;
            RaisePropertyChanged("EditLegacyNoteCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ConvertLegacyFontCommand")]
        public ICommand ConvertLegacyFontCommand { get { return m_ConvertLegacyFontCommand; } }
        void DestroyConvertLegacyFontCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ConvertLegacyFontCommand;
            m_ConvertLegacyFontCommand = null;
            RaisePropertyChanged("ConvertLegacyFontCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The file-loading and font-selection commands below are separate fields, and each getter
        /// reads its own field only.
        /// </summary>
        [DisplayName("LoadFileCommand")]
        public ICommand LoadFileCommand { get { return m_LoadFileCommand; } }
        void DestroyLoadFileCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_LoadFileCommand;
            m_LoadFileCommand = null;
            RaisePropertyChanged("LoadFileCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectTrueTypeCommand")]
        public ICommand SelectTrueTypeCommand { get { return m_SelectTrueTypeCommand; } }
        void DestroySelectTrueTypeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_SelectTrueTypeCommand;
            m_SelectTrueTypeCommand = null;
            RaisePropertyChanged("SelectTrueTypeCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectHeightCommand")]
        public ICommand SelectHeightCommand { get { return m_SelectHeightCommand; } }
        void DestroySelectHeightCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_SelectHeightCommand;
            m_SelectHeightCommand = null;
            RaisePropertyChanged("SelectHeightCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroying this command leaves m_IsToastActive and m_ToastMessage untouched; those are
        /// released by their own destroyers.
        /// </summary>
        [DisplayName("CloseToastMessageCommand")]
        public ICommand CloseToastMessageCommand { get { return m_CloseToastMessageCommand; } }
        void DestroyCloseToastMessageCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_CloseToastMessageCommand;
            m_CloseToastMessageCommand = null;
            RaisePropertyChanged("CloseToastMessageCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The four arc commands each have their own field, getter and destroyer, so any subset of
        /// them can be cleared while the rest stay bound.
        /// </summary>
        [DisplayName("ArcTopOutsideCommand")]
        public ICommand ArcTopOutsideCommand { get { return m_ArcTopOutsideCommand; } }
        void DestroyArcTopOutsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ArcTopOutsideCommand;
            m_ArcTopOutsideCommand = null;
            RaisePropertyChanged("ArcTopOutsideCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ArcTopInsideCommand")]
        public ICommand ArcTopInsideCommand { get { return m_ArcTopInsideCommand; } }
        void DestroyArcTopInsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ArcTopInsideCommand;
            m_ArcTopInsideCommand = null;
            RaisePropertyChanged("ArcTopInsideCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ArcBaseOutsideCommand")]
        public ICommand ArcBaseOutsideCommand { get { return m_ArcBaseOutsideCommand; } }
        void DestroyArcBaseOutsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ArcBaseOutsideCommand;
            m_ArcBaseOutsideCommand = null;
            RaisePropertyChanged("ArcBaseOutsideCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ArcBaseInsideCommand")]
        public ICommand ArcBaseInsideCommand { get { return m_ArcBaseInsideCommand; } }
        void DestroyArcBaseInsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_ArcBaseInsideCommand;
            m_ArcBaseInsideCommand = null;
            RaisePropertyChanged("ArcBaseInsideCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The add, delete and delete-all leader commands are independent. Destroying
        /// DeleteAllLeadersCommand does not clear the other two.
        /// </summary>
        [DisplayName("AddLeaderCommand")]
        public ICommand AddLeaderCommand { get { return m_AddLeaderCommand; } }
        void DestroyAddLeaderCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_AddLeaderCommand;
            m_AddLeaderCommand = null;
            RaisePropertyChanged("AddLeaderCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("DeleteLeaderCommand")]
        public ICommand DeleteLeaderCommand { get { return m_DeleteLeaderCommand; } }
        void DestroyDeleteLeaderCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_DeleteLeaderCommand;
            m_DeleteLeaderCommand = null;
            RaisePropertyChanged("DeleteLeaderCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("DeleteAllLeadersCommand")]
        public ICommand DeleteAllLeadersCommand { get { return m_DeleteAllLeadersCommand; } }
        void DestroyDeleteAllLeadersCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var cmd = m_DeleteAllLeadersCommand;
            m_DeleteAllLeadersCommand = null;
            RaisePropertyChanged("DeleteAllLeadersCommand");
            (cmd as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wrapper destroyers call Dispose on the typed field directly rather than through an
        /// IDisposable cast. This compiles only because each wrapper type exposes an accessible
        /// parameterless Dispose.
        /// </summary>
        void DestroyCreateNoteTypeProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_CreateNoteType;
            m_CreateNoteType = null;
            RaisePropertyChanged("CreateNoteType");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyRestoreTextProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_RestoreText;
            m_RestoreText = null;
            RaisePropertyChanged("RestoreText");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The bold, italic, underline, filled and outline-box flags are separate wrappers.
        /// Destroying one raises a notification for that name only.
        /// </summary>
        void DestroyIsBoldProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsBold;
            m_IsBold = null;
            RaisePropertyChanged("IsBold");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyIsItalicProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsItalic;
            m_IsItalic = null;
            RaisePropertyChanged("IsItalic");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyIsUnderlineProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsUnderline;
            m_IsUnderline = null;
            RaisePropertyChanged("IsUnderline");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyIsFilledProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsFilled;
            m_IsFilled = null;
            RaisePropertyChanged("IsFilled");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyIsOutlineBoxProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsOutlineBox;
            m_IsOutlineBox = null;
            RaisePropertyChanged("IsOutlineBox");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyJustifyAsProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_JustifyAs;
            m_JustifyAs = null;
            RaisePropertyChanged("JustifyAs");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Teardown for the text wrapper. The Text notification goes out before the wrapper is
        /// disposed, and the field is already null by then.
        /// </summary>
        void DestroyTextProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_Text;
            m_Text = null;
            RaisePropertyChanged("Text");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Scale, character spacing, line spacing and angle each follow the same detach, notify and
        /// dispose order with their own property name.
        /// </summary>
        void DestroyHorizontalScaleProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_HorizontalScale;
            m_HorizontalScale = null;
            RaisePropertyChanged("HorizontalScale");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyCharacterSpacingProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_CharacterSpacing;
            m_CharacterSpacing = null;
            RaisePropertyChanged("CharacterSpacing");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyLineSpacingProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_LineSpacing;
            m_LineSpacing = null;
            RaisePropertyChanged("LineSpacing");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyLineAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_LineAngle;
            m_LineAngle = null;
            RaisePropertyChanged("LineAngle");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyDrawToProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_DrawTo;
            m_DrawTo = null;
            RaisePropertyChanged("DrawTo");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the field directly, so it is null after DestroyFontReferencesProperty. The
        /// collection is disposed only after the FontReferences notification.
        /// </summary>
        public NativeObservableCollection FontReferences { get { return m_FontReferences; } }
        void DestroyFontReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_FontReferences;
            m_FontReferences = null;
            RaisePropertyChanged("FontReferences");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The height wrapper is independent of the SelectHeightCommand field, so destroying one
        /// leaves the other in place.
        /// </summary>
        void DestroyHeightProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_Height;
            m_Height = null;
            RaisePropertyChanged("Height");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The arc flag, radius and angle destroyers each clear only their own field. Callers that
        /// want every arc value released must call all three.
        /// </summary>
        void DestroyIsCreatingArcProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_IsCreatingArc;
            m_IsCreatingArc = null;
            RaisePropertyChanged("IsCreatingArc");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArcRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArcRadius;
            m_ArcRadius = null;
            RaisePropertyChanged("ArcRadius");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArcAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArcAngle;
            m_ArcAngle = null;
            RaisePropertyChanged("ArcAngle");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The origin and mirror destroyers dispose instances of the nested editor types, so the
        /// Dispose override in each nested class runs here.
        /// </summary>
        void DestroyHorizontalShiftProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_HorizontalShift;
            m_HorizontalShift = null;
            RaisePropertyChanged("HorizontalShift");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyVerticalShiftProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_VerticalShift;
            m_VerticalShift = null;
            RaisePropertyChanged("VerticalShift");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyMirrorOnProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_MirrorOn;
            m_MirrorOn = null;
            RaisePropertyChanged("MirrorOn");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyCreateLeadersAsProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_CreateLeadersAs;
            m_CreateLeadersAs = null;
            RaisePropertyChanged("CreateLeadersAs");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// m_DefineArrowheadsAs holds an EditableArrowheadStyleViewModel, so disposing it reaches
        /// that nested override and then AssignableValueEditor.
        /// </summary>
        void DestroyDefineArrowheadsAsProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_DefineArrowheadsAs;
            m_DefineArrowheadsAs = null;
            RaisePropertyChanged("DefineArrowheadsAs");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyFillArrowheadProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_FillArrowhead;
            m_FillArrowhead = null;
            RaisePropertyChanged("FillArrowhead");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArrowheadLengthProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArrowheadLength;
            m_ArrowheadLength = null;
            RaisePropertyChanged("ArrowheadLength");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArrowheadWidthProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArrowheadWidth;
            m_ArrowheadWidth = null;
            RaisePropertyChanged("ArrowheadWidth");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The factor flag and the two factor wrappers are released separately. Destroying
        /// UseArrowheadFactors leaves ArrowheadLengthFactor and ArrowheadWidthFactor alive.
        /// </summary>
        void DestroyUseArrowheadFactorsProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_UseArrowheadFactors;
            m_UseArrowheadFactors = null;
            RaisePropertyChanged("UseArrowheadFactors");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArrowheadLengthFactorProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArrowheadLengthFactor;
            m_ArrowheadLengthFactor = null;
            RaisePropertyChanged("ArrowheadLengthFactor");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyArrowheadWidthFactorProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ArrowheadWidthFactor;
            m_ArrowheadWidthFactor = null;
            RaisePropertyChanged("ArrowheadWidthFactor");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The plane, point-or-curve and leader association flags each have their own destroyer and
        /// their own notification name.
        /// </summary>
        void DestroyAssociateToPlaneProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_AssociateToPlane;
            m_AssociateToPlane = null;
            RaisePropertyChanged("AssociateToPlane");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyAssociateToPointOrCurveProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_AssociateToPointOrCurve;
            m_AssociateToPointOrCurve = null;
            RaisePropertyChanged("AssociateToPointOrCurve");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyAssociateToLeadersProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_AssociateToLeaders;
            m_AssociateToLeaders = null;
            RaisePropertyChanged("AssociateToLeaders");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The geometry and dimensions-and-notes flags close out the teardown set. They use the
        /// same order as every destroyer above.
        /// </summary>
        void DestroyCreateGeometryProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_CreateGeometry;
            m_CreateGeometry = null;
            RaisePropertyChanged("CreateGeometry");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        void DestroyApplyToDimensionsAndNotesProperty()
        {
            m_InPropertyDestroyer = true;
            var vm = m_ApplyToDimensionsAndNotes;
            m_ApplyToDimensionsAndNotes = null;
            RaisePropertyChanged("ApplyToDimensionsAndNotes");
            vm?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region ViewModels

        /// <summary>
        /// Adds nothing beyond a disposal override, so everything else about this editor comes from
        /// EditableEnumBaseViewModel. It is the type of m_CreateNoteType.
        /// </summary>
        public class EditableNoteTypeViewModel : EditableEnumBaseViewModel
        {
            #region Disposal

            /// <summary>
            /// Private to this nested type, and separate from the outer class's m_IsDisposed and
            /// from any flag in the base.
            /// </summary>
            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Same branch shape as the outer Dispose: only the explicit path records the flag,
                // and both paths reach the base.
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_JustifyAs. It adds only disposal over EditableJustificationBaseViewModel.
        /// </summary>
        public class EditableTextJustificationViewModel : EditableJustificationBaseViewModel
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_DrawTo. It derives from DirectionValueEditor and adds only the disposal
        /// override.
        /// </summary>
        public class EditableDrawDirectionViewModel : DirectionValueEditor
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // A repeat Dispose(true) leaves the flag true and still calls the base.
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_MirrorOn, built on MirrorAxisValueEditor with no members of its own beyond
        /// disposal.
        /// </summary>
        public class EditableMirrorAxisViewModel : MirrorAxisValueEditor
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_HorizontalShift, built on HorizontalOriginValue. It overrides only
        /// Dispose(bool).
        /// </summary>
        public class EditableHorizontalOriginViewModel : HorizontalOriginValue
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // On the finalizer path (disposing false) the flag is not touched and only the
                // base runs.
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_VerticalShift, built on EditableVerticalOriginBaseViewModel. Its own flag is
        /// unrelated to the horizontal editor's flag.
        /// </summary>
        public class EditableVerticalOriginViewModel : EditableVerticalOriginBaseViewModel
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_CreateLeadersAs, built on EditableLeaderBaseViewModel, with disposal as its
        /// only addition.
        /// </summary>
        public class EditableLeaderTypeViewModel : EditableLeaderBaseViewModel
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }

        /// <summary>
        /// Type of m_DefineArrowheadsAs. It derives from AssignableValueEditor rather than an
        /// enum-specific base, and like its siblings adds only disposal.
        /// </summary>
        public class EditableArrowheadStyleViewModel : AssignableValueEditor
        {
            #region Disposal

            private bool m_IsDisposed;
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Explicit disposal records the flag and then forwards; the other path forwards
                // directly. Either way the base Dispose(bool) runs exactly once per call.
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(disposing);
                }
                else
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
            #region Prerequisite Services

            #endregion
            #region Value Objects

            #endregion
            #region Service Proxies

            #endregion
            #region Data Member Declarations

            #endregion
            #region Commands

            #endregion
            #region Command Executors

            #endregion
            #region Command Delegate to Validate Command Execution

            #endregion
        }
        #endregion
    }
}
