/*
 * Exposes a native drafting-note manager, reached through an IDraftingNoteManager pointer, as a
 * bindable view model for a note dialog. The constructor asks the manager for each editable
 * setting and wraps every returned native pointer in a managed editor object. It then builds
 * fifteen commands whose lambdas call into the native model through RawNativeModel. Every property
 * setter follows one protocol: a non-null value registers a callback that writes back into that
 * property, a changed reference raises PropertyChanged, and only then is the replaced object
 * disposed. The nested editors and the outer class share one Dispose shape that always ends in
 * base.Dispose.
 */
using CNCSoftware.MVVM;
using ManagedUIInterop = global::ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Holds one wrapper per dialog setting and one command per native action. All of them are
    /// stored through private setters, so outside code can read them but cannot replace them.
    /// </summary>
    public class DraftingNoteManagerViewModel : ZENVEVEL.Interop.DraftingNoteDialogViewModel
    {
        /// <summary>
        /// Point is 0 and Curve is 1 by the language's implicit numbering. Inserting or reordering
        /// members changes those numbers wherever values are stored or converted as integers.
        /// </summary>
        public enum NoteType
        {
            Point,
            Curve
        }

        /// <summary>
        /// Left is 0, Center 1 and Right 2, so default(TextJustification) is Left.
        /// </summary>
        public enum TextJustification
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// None is 0, so a default-initialized MirrorAxis means no mirroring. Both is 3, the last
        /// value.
        /// </summary>
        public enum MirrorAxis
        {
            None,
            Vertical,
            Horizontal,
            Both
        }

        /// <summary>
        /// Simple is 0 and Segmented is 1, so default(LeaderType) is Simple.
        /// </summary>
        public enum LeaderType
        {
            Simple,
            Segmented
        }

        /// <summary>
        /// None comes last and is 7, not 0. So default(ArrowheadStyle) is Wedge rather than None,
        /// and a zero value means a wedge, not an absent arrowhead.
        /// </summary>
        public enum ArrowheadStyle
        {
            Wedge,
            Triangle,
            OpenTriangle,
            Circle,
            Rectangle,
            Slash,
            Integral,
            None
        }

        /// <summary>
        /// Top is 0, Middle 1, Baseline 2 and Bottom 3. Baseline sits between Middle and Bottom, so
        /// a numeric test such as value &gt; Middle includes Baseline as well as Bottom.
        /// </summary>
        public enum VerticalOrigin
        {
            Top,
            Middle,
            Baseline,
            Bottom
        }

        /// <summary>
        /// Right is 0, Left 1, Up 2 and Down 3. The horizontal pair comes first and the vertical
        /// pair second, so opposite directions are neighbours, not ends of the range.
        /// </summary>
        public enum DrawDirection
        {
            Right,
            Left,
            Up,
            Down
        }

        /// <summary>
        /// Left is 0, Middle 1 and Right 2, the same numbers as the left, center and right members
        /// of TextJustification, though the two types are distinct and do not convert implicitly.
        /// </summary>
        public enum HorizontalOrigin
        {
            Left,
            Middle,
            Right
        }

        /// <summary>
        /// Managed editor over the native note-type setting. It adds only its own disposal
        /// bookkeeping to AssignableNoteTypeViewModel, which receives the pointer.
        /// </summary>
        public class EditableNoteTypeViewModel : ManagedUIInterop.AssignableNoteTypeViewModel
        {
            /// <summary>
            /// Becomes true on the first disposing call and is never reset. Because it is private,
            /// only this class's Dispose reads it.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// The native pointer goes to the base constructor unchanged and without a null check.
            /// The unsafe modifier is needed only because the parameter is a pointer type.
            /// </summary>
            public unsafe EditableNoteTypeViewModel(IDraftingNoteManager.IEditableNoteType* value)
                : base(value)
            {
            }

            /// <summary>
            /// The attribute opts this method into handling corrupted-state exceptions, the kind an
            /// access violation in native code produces.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                // Under the usual dispose pattern, true means an explicit Dispose and false means
                // finalization. Both branches end by passing the same flag on to base.Dispose.
                if (IsDisposing)
                {
                    try
                    {
                        // A second Dispose(true) finds the flag already set and skips this block.
                        // It still reaches base.Dispose below, so the base class sees every call,
                        // not just the first.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // Placed in finally so the base cleanup runs even if the try body throws.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    // The try is empty and m_IsDisposed stays false on this path. Only the
                    // finally, which calls base.Dispose(false), has any effect.
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as the note-type editor, but it wraps the native text-justification pointer
        /// and builds on TextJustificationCommands. The outer view model exposes it as JustifyAs.
        /// </summary>
        public class EditableTextJustificationViewModel : ManagedUIInterop.TextJustificationCommands
        {
            /// <summary>
            /// Set once by this editor's disposing path. The outer view model keeps its own
            /// separate flag of the same name.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// The outer constructor passes GetJustifyAs's result here without a cast, so that
            /// call's return type must stay convertible to this typed pointer.
            /// </summary>
            public unsafe EditableTextJustificationViewModel(IDraftingNoteManager.IEditableTextJustification* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        // Only the first disposing call flips the flag; later calls fall straight
                        // through to the finally.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // The base class receives true here whether or not the flag was already
                        // set.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // On the finalization path this is the only call made, and it forwards
                        // false unchanged.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the native draw-direction pointer on top of DrawDirectionCommands. The outer view
        /// model exposes it as DrawTo.
        /// </summary>
        public class EditableDrawDirectionViewModel : ManagedUIInterop.DrawDirectionCommands
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Receives GetDrawTo's typed pointer directly, with no cast at the call site.
            /// </summary>
            public unsafe EditableDrawDirectionViewModel(IDraftingNoteManager.IEditableDrawDirection* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        // As in the other editors, the flag records only that a disposing call
                        // happened. Nothing in this class reads it except this check.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // base.Dispose runs on every disposing call, including repeats and calls
                        // where the try body throws.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // The finalization path forwards false without touching this editor's
                        // flag.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// This editor and the two origin editors take the generic IEditableEnum pointer instead of
        /// a typed IDraftingNoteManager one. So the outer constructor casts the manager's result
        /// before passing it in; the outer view model exposes this one as MirrorOn.
        /// </summary>
        public class EditableMirrorAxisViewModel : ManagedUIInterop.MirrorAxisEditorBase
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The cast at the call site is a plain pointer conversion: whatever the manager
            /// returns is reinterpreted as IEditableEnum*, with no runtime type test.
            /// </summary>
            public unsafe EditableMirrorAxisViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        // Same one-way flag as the other editors: false to true on the first
                        // disposing call, never back.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // base.Dispose(true) is reached even when the flag was already set.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // The finalization path skips the flag entirely.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the setting behind HorizontalShift, built on HorizontalOriginEditorBase. Like the
        /// mirror editor, it is fed an IEditableEnum pointer that the outer constructor casts.
        /// </summary>
        public class EditableHorizontalOriginViewModel : ManagedUIInterop.HorizontalOriginEditorBase
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The pointer is forwarded unchanged; no check is made that it really addresses an
            /// enum-valued setting.
            /// </summary>
            public unsafe EditableHorizontalOriginViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            // Marks this editor as disposed on the first explicit call only.
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // base.Dispose(true) runs on every explicit call, including repeats.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // Finalization forwards false and leaves the flag alone.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the setting behind VerticalShift, built on VerticalOriginModel, and also fed a
        /// cast IEditableEnum pointer.
        /// </summary>
        public class EditableVerticalOriginViewModel : ManagedUIInterop.VerticalOriginModel
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The base constructor receives the reinterpreted pointer exactly as the outer
            /// constructor produced it.
            /// </summary>
            public unsafe EditableVerticalOriginViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            // First disposing call only; a repeat skips this assignment.
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // The base cleanup runs regardless of the flag's prior state.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // On finalization only the base call happens.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the leader-type setting, exposed as CreateLeadersAs. Its typed IEditableLeaderType
        /// pointer needs no cast.
        /// </summary>
        public class EditableLeaderTypeViewModel : ManagedUIInterop.LeaderTypeModel
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Passes the pointer to LeaderTypeModel unchanged.
            /// </summary>
            public unsafe EditableLeaderTypeViewModel(IDraftingNoteManager.IEditableLeaderType* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            // Records the first explicit disposal; nothing outside this method
                            // reads it.
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // The finally guarantees base.Dispose(true) even if the flag step throws.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // Finalization path: base.Dispose(false) is the whole effect.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the arrowhead-style setting, exposed as DefineArrowheadsAs. It builds on
        /// ArrowheadStyleModel with a typed IEditableArrowheadStyle pointer.
        /// </summary>
        public class EditableArrowheadStyleViewModel : ManagedUIInterop.ArrowheadStyleModel
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Forwards the pointer to the base constructor with no null check.
            /// </summary>
            public unsafe EditableArrowheadStyleViewModel(IDraftingNoteManager.IEditableArrowheadStyle* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool IsDisposing)
            {
                if (IsDisposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            // Flipped once; later disposing calls leave it as is.
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // base.Dispose(true) is reached on every explicit call.
                        base.Dispose(IsDisposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        // The finalization path forwards false only.
                        base.Dispose(IsDisposing);
                    }
                }
            }
        }

        /// <summary>
        /// Disposal flag of the outer view model, separate from the base class and from the nested
        /// editors' flags of the same name.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe DraftingNoteManagerViewModel(IDraftingNoteManager* manager)
            : base(manager)
        {
            // Each Get call returns a native pointer that goes unchecked into a new wrapper, and
            // the assignment runs the private setter. With the field still null, the setter
            // registers its callback, stores the wrapper, raises PropertyChanged for
            // CreateNoteType, and disposes nothing because there is no previous value.
            CreateNoteType = new EditableNoteTypeViewModel(manager->GetCreateNoteType());
            // RestoreText through IsOutlineBox are six boolean settings that share
            // EditableBoolViewModel. Enum-like settings get nested editor classes instead.
            RestoreText = new ManagedUIInterop.EditableBoolViewModel(manager->GetRestoreText());
            IsBold = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsBold());
            IsItalic = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsItalic());
            IsUnderline = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsUnderline());
            IsFilled = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsFilled());
            IsOutlineBox = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsOutlineBox());
            // GetJustifyAs's pointer already matches the nested editor's constructor parameter, so
            // unlike the shift and mirror settings below it needs no cast.
            JustifyAs = new EditableTextJustificationViewModel(manager->GetJustifyAs());
            // The note text is the only string setting here and the only EditableStringViewModel.
            Text = new ManagedUIInterop.EditableStringViewModel(manager->GetText());
            // HorizontalScale, CharacterSpacing, LineSpacing and LineAngle are double settings.
            // This constructor attaches no units or ranges to them.
            HorizontalScale = new ManagedUIInterop.EditableDoubleViewModel(manager->GetHorizontalScale());
            CharacterSpacing = new ManagedUIInterop.EditableDoubleViewModel(manager->GetCharacterSpacing());
            LineSpacing = new ManagedUIInterop.EditableDoubleViewModel(manager->GetLineSpacing());
            LineAngle = new ManagedUIInterop.EditableDoubleViewModel(manager->GetLineAngle());
            // Draw direction gets the nested EditableDrawDirectionViewModel, fed directly from
            // GetDrawTo.
            DrawTo = new EditableDrawDirectionViewModel(manager->GetDrawTo());
            // The font references are not assigned directly. The native collection pointer and a
            // callback that stores into FontReferences both go to RegisterFontReferenceCollection,
            // so FontReferences is set here only if that method invokes the callback.
            RegisterFontReferenceCollection(collection => FontReferences = collection, manager->GetFontReferences());
            // Height is a double setting like the spacing values above.
            Height = new ManagedUIInterop.EditableDoubleViewModel(manager->GetHeight());
            // IsCreatingArc, ArcRadius and ArcAngle are the arc settings. The Arc commands below
            // call native methods and do not change these wrappers.
            IsCreatingArc = new ManagedUIInterop.EditableBoolViewModel(manager->GetIsCreatingArc());
            ArcRadius = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArcRadius());
            ArcAngle = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArcAngle());
            // The manager's result is cast to IEditableEnum* because this editor's constructor
            // takes only that type. The same reinterpreting cast is used for VerticalShift and
            // MirrorOn.
            HorizontalShift = new EditableHorizontalOriginViewModel((IEditableEnum*)manager->GetHorizontalShift());
            VerticalShift = new EditableVerticalOriginViewModel((IEditableEnum*)manager->GetVerticalShift());
            MirrorOn = new EditableMirrorAxisViewModel((IEditableEnum*)manager->GetMirrorOn());
            // Leader type and arrowhead style use typed pointers that match their editors, so no
            // cast is needed.
            CreateLeadersAs = new EditableLeaderTypeViewModel(manager->GetCreateLeadersAs());
            DefineArrowheadsAs = new EditableArrowheadStyleViewModel(manager->GetDefineArrowheadsAs());
            // Arrowhead fill, length and width come first; UseArrowheadFactors and the two factor
            // values follow as separate wrappers.
            FillArrowhead = new ManagedUIInterop.EditableBoolViewModel(manager->GetFillArrowhead());
            ArrowheadLength = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArrowheadLength());
            ArrowheadWidth = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArrowheadWidth());
            UseArrowheadFactors = new ManagedUIInterop.EditableBoolViewModel(manager->GetUseArrowheadFactors());
            ArrowheadLengthFactor = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArrowheadLengthFactor());
            ArrowheadWidthFactor = new ManagedUIInterop.EditableDoubleViewModel(manager->GetArrowheadWidthFactor());
            // Five association and scope flags end the settings. After them, every setting
            // property except possibly FontReferences has been assigned.
            AssociateToPlane = new ManagedUIInterop.EditableBoolViewModel(manager->GetAssociateToPlane());
            AssociateToPointOrCurve = new ManagedUIInterop.EditableBoolViewModel(manager->GetAssociateToPointOrCurve());
            AssociateToLeaders = new ManagedUIInterop.EditableBoolViewModel(manager->GetAssociateToLeaders());
            CreateGeometry = new ManagedUIInterop.EditableBoolViewModel(manager->GetCreateGeometry());
            ApplyToDimensionsAndNotes = new ManagedUIInterop.EditableBoolViewModel(manager->GetApplyToDimensionsAndNotes());
            // Each command ignores its parameter and calls one native method through
            // RawNativeModel. The pointer is read each time the command runs, not when it is
            // built, and every command is built with only an execute delegate.
            ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
            ReselectCurveCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectCurve());
            AddSymbolCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddSymbol());
            EditLegacyNoteCommand = new DelegateCommand<object>(parameter => RawNativeModel->EditLegacyNote());
            ConvertLegacyFontCommand = new DelegateCommand<object>(parameter => RawNativeModel->ConvertLegacyFont());
            LoadFileCommand = new DelegateCommand<object>(parameter => RawNativeModel->LoadFile());
            SelectTrueTypeCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectTrueType());
            SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
            // Four arc commands, each calling the native method of the same name with no
            // arguments.
            ArcTopOutsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->ArcTopOutside());
            ArcTopInsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->ArcTopInside());
            ArcBaseOutsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->ArcBaseOutside());
            ArcBaseInsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->ArcBaseInside());
            // Leader commands pass nothing from the managed side; which leader is added or deleted
            // is up to the native model.
            AddLeaderCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddLeader());
            DeleteLeaderCommand = new DelegateCommand<object>(parameter => RawNativeModel->DeleteLeader());
            DeleteAllLeadersCommand = new DelegateCommand<object>(parameter => RawNativeModel->DeleteAllLeaders());
        }

        /// <summary>
        /// Backing field for the command. It starts null and is first set by the constructor.
        /// </summary>
        private ICommand m_ReselectBasePointCommand;
        /// <summary>
        /// DisplayName drops the Command suffix for tools that read the attribute.
        /// RaisePropertyChanged below still uses the full property name.
        /// </summary>
        [DisplayName("ReselectBasePoint")]
        public ICommand ReselectBasePointCommand
        {
            get => m_ReselectBasePointCommand;
            // Private, so only this class can replace the command, and replacing it disposes the
            // old one when that is disposable.
            private set
            {
                if (!(value is null))
                {
                    // Every non-null assignment, even one repeating the current reference, hands
                    // RegisterCommandDestroyer a callback that assigns its argument back through
                    // this same setter.
                    RegisterCommandDestroyer(command => ReselectBasePointCommand = command);
                }
                // Reference comparison, not Equals. Assigning the object already held skips both
                // the event and the disposal, so the current command is never disposed while still
                // stored.
                if (!ReferenceEquals(m_ReselectBasePointCommand, value))
                {
                    ICommand previous = m_ReselectBasePointCommand;
                    m_ReselectBasePointCommand = value;
                    // Raised after the field is updated, so handlers that re-read the property get
                    // the new command. The old one is disposed only afterward.
                    RaisePropertyChanged("ReselectBasePointCommand");
                    // ICommand does not extend IDisposable, so the old command is disposed only
                    // when its runtime type implements it.
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter ends, so it cannot be collected
                // partway through.
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ReselectCurveCommand;
        [DisplayName("ReselectCurve")]
        public ICommand ReselectCurveCommand
        {
            get => m_ReselectCurveCommand;
            private set
            {
                if (!(value is null))
                {
                    // If the registered callback is ever invoked with null, the trace is:
                    // registration skipped, field set to null, PropertyChanged raised for
                    // ReselectCurveCommand, and the old command disposed if disposable. The
                    // property then reads null.
                    RegisterCommandDestroyer(command => ReselectCurveCommand = command);
                }
                // Same-reference assignments end here with no event.
                if (!ReferenceEquals(m_ReselectCurveCommand, value))
                {
                    ICommand previous = m_ReselectCurveCommand;
                    m_ReselectCurveCommand = value;
                    RaisePropertyChanged("ReselectCurveCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_AddSymbolCommand;
        [DisplayName("AddSymbol")]
        public ICommand AddSymbolCommand
        {
            get => m_AddSymbolCommand;
            private set
            {
                if (!(value is null))
                {
                    // As with every command property, the callback targets this property alone, so
                    // one command's replacement never touches another's field.
                    RegisterCommandDestroyer(command => AddSymbolCommand = command);
                }
                if (!ReferenceEquals(m_AddSymbolCommand, value))
                {
                    ICommand previous = m_AddSymbolCommand;
                    m_AddSymbolCommand = value;
                    // The event name must match the property name exactly, or bindings to
                    // AddSymbolCommand will not refresh.
                    RaisePropertyChanged("AddSymbolCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_EditLegacyNoteCommand;
        [DisplayName("EditLegacyNote")]
        public ICommand EditLegacyNoteCommand
        {
            get => m_EditLegacyNoteCommand;
            private set
            {
                if (!(value is null))
                {
                    // Registration happens before the reference test, so even a no-op assignment
                    // registers again.
                    RegisterCommandDestroyer(command => EditLegacyNoteCommand = command);
                }
                if (!ReferenceEquals(m_EditLegacyNoteCommand, value))
                {
                    ICommand previous = m_EditLegacyNoteCommand;
                    m_EditLegacyNoteCommand = value;
                    RaisePropertyChanged("EditLegacyNoteCommand");
                    if (previous is IDisposable disposable)
                    {
                        // Disposal comes last; a handler that throws during the event leaves the
                        // old command undisposed but the new one already stored.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ConvertLegacyFontCommand;
        [DisplayName("ConvertLegacyFont")]
        public ICommand ConvertLegacyFontCommand
        {
            get => m_ConvertLegacyFontCommand;
            private set
            {
                if (!(value is null))
                {
                    // Same callback-registration step as the other commands, bound to
                    // ConvertLegacyFontCommand.
                    RegisterCommandDestroyer(command => ConvertLegacyFontCommand = command);
                }
                if (!ReferenceEquals(m_ConvertLegacyFontCommand, value))
                {
                    ICommand previous = m_ConvertLegacyFontCommand;
                    m_ConvertLegacyFontCommand = value;
                    RaisePropertyChanged("ConvertLegacyFontCommand");
                    if (previous is IDisposable disposable)
                    {
                        // Runs only when the old command implements IDisposable; otherwise the old
                        // reference is simply dropped.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_LoadFileCommand;
        [DisplayName("LoadFile")]
        public ICommand LoadFileCommand
        {
            get => m_LoadFileCommand;
            private set
            {
                if (!(value is null))
                {
                    // A callback bound to LoadFileCommand is handed over on each non-null
                    // assignment.
                    RegisterCommandDestroyer(command => LoadFileCommand = command);
                }
                if (!ReferenceEquals(m_LoadFileCommand, value))
                {
                    ICommand previous = m_LoadFileCommand;
                    m_LoadFileCommand = value;
                    // Raised only when the stored reference actually changes.
                    RaisePropertyChanged("LoadFileCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_SelectTrueTypeCommand;
        [DisplayName("SelectTrueType")]
        public ICommand SelectTrueTypeCommand
        {
            get => m_SelectTrueTypeCommand;
            private set
            {
                if (!(value is null))
                {
                    // Registers a callback that assigns back through SelectTrueTypeCommand.
                    RegisterCommandDestroyer(command => SelectTrueTypeCommand = command);
                }
                if (!ReferenceEquals(m_SelectTrueTypeCommand, value))
                {
                    ICommand previous = m_SelectTrueTypeCommand;
                    m_SelectTrueTypeCommand = value;
                    RaisePropertyChanged("SelectTrueTypeCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                // Same keep-alive step as every setter here, after the event and disposal.
                GC.KeepAlive(this);
            }
        }

        private ICommand m_SelectHeightCommand;
        [DisplayName("SelectHeight")]
        public ICommand SelectHeightCommand
        {
            get => m_SelectHeightCommand;
            private set
            {
                if (!(value is null))
                {
                    // Registers a callback for SelectHeightCommand on each non-null assignment.
                    RegisterCommandDestroyer(command => SelectHeightCommand = command);
                }
                if (!ReferenceEquals(m_SelectHeightCommand, value))
                {
                    ICommand previous = m_SelectHeightCommand;
                    m_SelectHeightCommand = value;
                    // The event fires before the replaced command is disposed.
                    RaisePropertyChanged("SelectHeightCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ArcTopOutsideCommand;
        [DisplayName("ArcTopOutside")]
        public ICommand ArcTopOutsideCommand
        {
            get => m_ArcTopOutsideCommand;
            private set
            {
                if (!(value is null))
                {
                    // Each of the four arc commands registers its own callback; none shares a
                    // field with another.
                    RegisterCommandDestroyer(command => ArcTopOutsideCommand = command);
                }
                if (!ReferenceEquals(m_ArcTopOutsideCommand, value))
                {
                    ICommand previous = m_ArcTopOutsideCommand;
                    m_ArcTopOutsideCommand = value;
                    RaisePropertyChanged("ArcTopOutsideCommand");
                    if (previous is IDisposable disposable)
                    {
                        // The replaced arc command is disposed only if it is IDisposable.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ArcTopInsideCommand;
        [DisplayName("ArcTopInside")]
        public ICommand ArcTopInsideCommand
        {
            get => m_ArcTopInsideCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArcTopInsideCommand.
                    RegisterCommandDestroyer(command => ArcTopInsideCommand = command);
                }
                if (!ReferenceEquals(m_ArcTopInsideCommand, value))
                {
                    ICommand previous = m_ArcTopInsideCommand;
                    m_ArcTopInsideCommand = value;
                    RaisePropertyChanged("ArcTopInsideCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ArcBaseOutsideCommand;
        [DisplayName("ArcBaseOutside")]
        public ICommand ArcBaseOutsideCommand
        {
            get => m_ArcBaseOutsideCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArcBaseOutsideCommand.
                    RegisterCommandDestroyer(command => ArcBaseOutsideCommand = command);
                }
                if (!ReferenceEquals(m_ArcBaseOutsideCommand, value))
                {
                    ICommand previous = m_ArcBaseOutsideCommand;
                    m_ArcBaseOutsideCommand = value;
                    RaisePropertyChanged("ArcBaseOutsideCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ArcBaseInsideCommand;
        [DisplayName("ArcBaseInside")]
        public ICommand ArcBaseInsideCommand
        {
            get => m_ArcBaseInsideCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArcBaseInsideCommand.
                    RegisterCommandDestroyer(command => ArcBaseInsideCommand = command);
                }
                if (!ReferenceEquals(m_ArcBaseInsideCommand, value))
                {
                    ICommand previous = m_ArcBaseInsideCommand;
                    m_ArcBaseInsideCommand = value;
                    RaisePropertyChanged("ArcBaseInsideCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_AddLeaderCommand;
        [DisplayName("AddLeader")]
        public ICommand AddLeaderCommand
        {
            get => m_AddLeaderCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to AddLeaderCommand.
                    RegisterCommandDestroyer(command => AddLeaderCommand = command);
                }
                if (!ReferenceEquals(m_AddLeaderCommand, value))
                {
                    ICommand previous = m_AddLeaderCommand;
                    m_AddLeaderCommand = value;
                    RaisePropertyChanged("AddLeaderCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_DeleteLeaderCommand;
        [DisplayName("DeleteLeader")]
        public ICommand DeleteLeaderCommand
        {
            get => m_DeleteLeaderCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to DeleteLeaderCommand.
                    RegisterCommandDestroyer(command => DeleteLeaderCommand = command);
                }
                if (!ReferenceEquals(m_DeleteLeaderCommand, value))
                {
                    ICommand previous = m_DeleteLeaderCommand;
                    m_DeleteLeaderCommand = value;
                    RaisePropertyChanged("DeleteLeaderCommand");
                    if (previous is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_DeleteAllLeadersCommand;
        [DisplayName("DeleteAllLeaders")]
        public ICommand DeleteAllLeadersCommand
        {
            get => m_DeleteAllLeadersCommand;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to DeleteAllLeadersCommand, the last command property.
                    RegisterCommandDestroyer(command => DeleteAllLeadersCommand = command);
                }
                if (!ReferenceEquals(m_DeleteAllLeadersCommand, value))
                {
                    ICommand previous = m_DeleteAllLeadersCommand;
                    m_DeleteAllLeadersCommand = value;
                    RaisePropertyChanged("DeleteAllLeadersCommand");
                    if (previous is IDisposable disposable)
                    {
                        // As for every command, disposal of the old value follows the
                        // PropertyChanged event.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backing field for the note-type editor. This class disposes the editor when it is
        /// replaced.
        /// </summary>
        private EditableNoteTypeViewModel m_CreateNoteType;
        public EditableNoteTypeViewModel CreateNoteType
        {
            get => m_CreateNoteType;
            private set
            {
                if (!(value is null))
                {
                    // Hands RegisterNoteTypeSetter a callback that, when invoked, routes a new
                    // editor through this setter, so the swap and disposal follow the same path as
                    // any other assignment.
                    RegisterNoteTypeSetter(new Action<EditableNoteTypeViewModel>(model => CreateNoteType = model));
                }
                // Assigning the editor already held does nothing beyond the registration above.
                if (!ReferenceEquals(m_CreateNoteType, value))
                {
                    EditableNoteTypeViewModel previous = m_CreateNoteType;
                    m_CreateNoteType = value;
                    // Event first, disposal second, so bindings move to the new editor before the
                    // old one's Dispose runs.
                    RaisePropertyChanged("CreateNoteType");
                    // The null-conditional call covers the first assignment, when there is no
                    // previous editor. Unlike the command setters, no IDisposable test is needed
                    // because the editor type exposes Dispose directly.
                    previous?.Dispose();
                }
                // Keeps this view model reachable to the end of the setter, as in every setter
                // here.
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_RestoreText;
        public ManagedUIInterop.EditableBoolViewModel RestoreText
        {
            get => m_RestoreText;
            private set
            {
                if (!(value is null))
                {
                    // RegisterBoolSetter receives a callback from each boolean property. Each
                    // callback is bound to its own property, so a call meant for IsBold cannot
                    // land in RestoreText.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => RestoreText = model));
                }
                if (!ReferenceEquals(m_RestoreText, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_RestoreText;
                    m_RestoreText = value;
                    RaisePropertyChanged("RestoreText");
                    // The previous boolean wrapper is disposed after the event; on the first
                    // assignment it is null and nothing happens.
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsBold;
        public ManagedUIInterop.EditableBoolViewModel IsBold
        {
            get => m_IsBold;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsBold.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsBold = model));
                }
                if (!ReferenceEquals(m_IsBold, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsBold;
                    m_IsBold = value;
                    RaisePropertyChanged("IsBold");
                    // After this step the old IsBold wrapper must not be used; the property
                    // already returns the new one.
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsItalic;
        public ManagedUIInterop.EditableBoolViewModel IsItalic
        {
            get => m_IsItalic;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsItalic.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsItalic = model));
                }
                if (!ReferenceEquals(m_IsItalic, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsItalic;
                    m_IsItalic = value;
                    RaisePropertyChanged("IsItalic");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsUnderline;
        public ManagedUIInterop.EditableBoolViewModel IsUnderline
        {
            get => m_IsUnderline;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsUnderline.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsUnderline = model));
                }
                if (!ReferenceEquals(m_IsUnderline, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsUnderline;
                    m_IsUnderline = value;
                    RaisePropertyChanged("IsUnderline");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsFilled;
        public ManagedUIInterop.EditableBoolViewModel IsFilled
        {
            get => m_IsFilled;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsFilled.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsFilled = model));
                }
                if (!ReferenceEquals(m_IsFilled, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsFilled;
                    m_IsFilled = value;
                    RaisePropertyChanged("IsFilled");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsOutlineBox;
        public ManagedUIInterop.EditableBoolViewModel IsOutlineBox
        {
            get => m_IsOutlineBox;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsOutlineBox, the last of the first six boolean settings.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsOutlineBox = model));
                }
                if (!ReferenceEquals(m_IsOutlineBox, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsOutlineBox;
                    m_IsOutlineBox = value;
                    RaisePropertyChanged("IsOutlineBox");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableTextJustificationViewModel m_JustifyAs;
        public EditableTextJustificationViewModel JustifyAs
        {
            get => m_JustifyAs;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterTextJustificationSetter, which is typed to the
                    // nested justification editor.
                    RegisterTextJustificationSetter(new Action<EditableTextJustificationViewModel>(model => JustifyAs = model));
                }
                if (!ReferenceEquals(m_JustifyAs, value))
                {
                    EditableTextJustificationViewModel previous = m_JustifyAs;
                    m_JustifyAs = value;
                    RaisePropertyChanged("JustifyAs");
                    // The old justification editor's Dispose sets its own flag and then calls its
                    // base.
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableStringViewModel m_Text;
        public ManagedUIInterop.EditableStringViewModel Text
        {
            get => m_Text;
            private set
            {
                if (!(value is null))
                {
                    // The only string setting registers through RegisterStringSetter.
                    RegisterStringSetter(new Action<ManagedUIInterop.EditableStringViewModel>(model => Text = model));
                }
                if (!ReferenceEquals(m_Text, value))
                {
                    ManagedUIInterop.EditableStringViewModel previous = m_Text;
                    m_Text = value;
                    // Raised as "Text"; any binding to the note text refreshes from the new
                    // wrapper.
                    RaisePropertyChanged("Text");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_HorizontalScale;
        public ManagedUIInterop.EditableDoubleViewModel HorizontalScale
        {
            get => m_HorizontalScale;
            private set
            {
                if (!(value is null))
                {
                    // RegisterDoubleSetter is shared by all double settings, each with a callback
                    // bound to its own property.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => HorizontalScale = model));
                }
                if (!ReferenceEquals(m_HorizontalScale, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_HorizontalScale;
                    m_HorizontalScale = value;
                    RaisePropertyChanged("HorizontalScale");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_CharacterSpacing;
        public ManagedUIInterop.EditableDoubleViewModel CharacterSpacing
        {
            get => m_CharacterSpacing;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to CharacterSpacing.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => CharacterSpacing = model));
                }
                if (!ReferenceEquals(m_CharacterSpacing, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_CharacterSpacing;
                    m_CharacterSpacing = value;
                    RaisePropertyChanged("CharacterSpacing");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_LineSpacing;
        public ManagedUIInterop.EditableDoubleViewModel LineSpacing
        {
            get => m_LineSpacing;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to LineSpacing.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => LineSpacing = model));
                }
                if (!ReferenceEquals(m_LineSpacing, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_LineSpacing;
                    m_LineSpacing = value;
                    RaisePropertyChanged("LineSpacing");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_LineAngle;
        public ManagedUIInterop.EditableDoubleViewModel LineAngle
        {
            get => m_LineAngle;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to LineAngle.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => LineAngle = model));
                }
                if (!ReferenceEquals(m_LineAngle, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_LineAngle;
                    m_LineAngle = value;
                    RaisePropertyChanged("LineAngle");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableDrawDirectionViewModel m_DrawTo;
        public EditableDrawDirectionViewModel DrawTo
        {
            get => m_DrawTo;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterDrawDirectionSetter, typed to the nested
                    // draw-direction editor.
                    RegisterDrawDirectionSetter(new Action<EditableDrawDirectionViewModel>(model => DrawTo = model));
                }
                if (!ReferenceEquals(m_DrawTo, value))
                {
                    EditableDrawDirectionViewModel previous = m_DrawTo;
                    m_DrawTo = value;
                    RaisePropertyChanged("DrawTo");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backing field for the font-reference collection. It stays null unless
        /// RegisterFontReferenceCollection's callback, or a later callback, assigns it.
        /// </summary>
        private ManagedUIInterop.ProxyCollectionBase m_FontReferences;
        public ManagedUIInterop.ProxyCollectionBase FontReferences
        {
            get => m_FontReferences;
            private set
            {
                if (!(value is null))
                {
                    // This setter registers its own callback through RegisterCollectionSetter,
                    // separate from the RegisterFontReferenceCollection call in the constructor.
                    RegisterCollectionSetter(new Action<ManagedUIInterop.ProxyCollectionBase>(model => FontReferences = model));
                }
                if (!ReferenceEquals(m_FontReferences, value))
                {
                    ManagedUIInterop.ProxyCollectionBase previous = m_FontReferences;
                    m_FontReferences = value;
                    RaisePropertyChanged("FontReferences");
                    // The replaced collection proxy is disposed after listeners switch to the new
                    // one.
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_Height;
        public ManagedUIInterop.EditableDoubleViewModel Height
        {
            get => m_Height;
            private set
            {
                if (!(value is null))
                {
                    // Height shares RegisterDoubleSetter with the other doubles, with a callback
                    // bound to Height.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => Height = model));
                }
                if (!ReferenceEquals(m_Height, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_Height;
                    m_Height = value;
                    RaisePropertyChanged("Height");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_IsCreatingArc;
        public ManagedUIInterop.EditableBoolViewModel IsCreatingArc
        {
            get => m_IsCreatingArc;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to IsCreatingArc.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => IsCreatingArc = model));
                }
                if (!ReferenceEquals(m_IsCreatingArc, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_IsCreatingArc;
                    m_IsCreatingArc = value;
                    RaisePropertyChanged("IsCreatingArc");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArcRadius;
        public ManagedUIInterop.EditableDoubleViewModel ArcRadius
        {
            get => m_ArcRadius;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArcRadius.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArcRadius = model));
                }
                if (!ReferenceEquals(m_ArcRadius, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArcRadius;
                    m_ArcRadius = value;
                    RaisePropertyChanged("ArcRadius");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArcAngle;
        public ManagedUIInterop.EditableDoubleViewModel ArcAngle
        {
            get => m_ArcAngle;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArcAngle.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArcAngle = model));
                }
                if (!ReferenceEquals(m_ArcAngle, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArcAngle;
                    m_ArcAngle = value;
                    RaisePropertyChanged("ArcAngle");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableHorizontalOriginViewModel m_HorizontalShift;
        public EditableHorizontalOriginViewModel HorizontalShift
        {
            get => m_HorizontalShift;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterHorizontalOriginSetter for the nested
                    // horizontal-origin editor.
                    RegisterHorizontalOriginSetter(new Action<EditableHorizontalOriginViewModel>(model => HorizontalShift = model));
                }
                if (!ReferenceEquals(m_HorizontalShift, value))
                {
                    EditableHorizontalOriginViewModel previous = m_HorizontalShift;
                    m_HorizontalShift = value;
                    RaisePropertyChanged("HorizontalShift");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableVerticalOriginViewModel m_VerticalShift;
        public EditableVerticalOriginViewModel VerticalShift
        {
            get => m_VerticalShift;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterVerticalOriginSetter for the nested
                    // vertical-origin editor.
                    RegisterVerticalOriginSetter(new Action<EditableVerticalOriginViewModel>(model => VerticalShift = model));
                }
                if (!ReferenceEquals(m_VerticalShift, value))
                {
                    EditableVerticalOriginViewModel previous = m_VerticalShift;
                    m_VerticalShift = value;
                    RaisePropertyChanged("VerticalShift");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableMirrorAxisViewModel m_MirrorOn;
        public EditableMirrorAxisViewModel MirrorOn
        {
            get => m_MirrorOn;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterMirrorAxisSetter for the nested mirror editor.
                    RegisterMirrorAxisSetter(new Action<EditableMirrorAxisViewModel>(model => MirrorOn = model));
                }
                if (!ReferenceEquals(m_MirrorOn, value))
                {
                    EditableMirrorAxisViewModel previous = m_MirrorOn;
                    m_MirrorOn = value;
                    RaisePropertyChanged("MirrorOn");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableLeaderTypeViewModel m_CreateLeadersAs;
        public EditableLeaderTypeViewModel CreateLeadersAs
        {
            get => m_CreateLeadersAs;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterLeaderTypeSetter for the nested leader-type
                    // editor.
                    RegisterLeaderTypeSetter(new Action<EditableLeaderTypeViewModel>(model => CreateLeadersAs = model));
                }
                if (!ReferenceEquals(m_CreateLeadersAs, value))
                {
                    EditableLeaderTypeViewModel previous = m_CreateLeadersAs;
                    m_CreateLeadersAs = value;
                    RaisePropertyChanged("CreateLeadersAs");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private EditableArrowheadStyleViewModel m_DefineArrowheadsAs;
        public EditableArrowheadStyleViewModel DefineArrowheadsAs
        {
            get => m_DefineArrowheadsAs;
            private set
            {
                if (!(value is null))
                {
                    // Registered through RegisterArrowheadStyleSetter for the nested arrowhead
                    // editor.
                    RegisterArrowheadStyleSetter(new Action<EditableArrowheadStyleViewModel>(model => DefineArrowheadsAs = model));
                }
                if (!ReferenceEquals(m_DefineArrowheadsAs, value))
                {
                    EditableArrowheadStyleViewModel previous = m_DefineArrowheadsAs;
                    m_DefineArrowheadsAs = value;
                    RaisePropertyChanged("DefineArrowheadsAs");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_FillArrowhead;
        public ManagedUIInterop.EditableBoolViewModel FillArrowhead
        {
            get => m_FillArrowhead;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to FillArrowhead.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => FillArrowhead = model));
                }
                if (!ReferenceEquals(m_FillArrowhead, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_FillArrowhead;
                    m_FillArrowhead = value;
                    RaisePropertyChanged("FillArrowhead");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArrowheadLength;
        public ManagedUIInterop.EditableDoubleViewModel ArrowheadLength
        {
            get => m_ArrowheadLength;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArrowheadLength.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArrowheadLength = model));
                }
                if (!ReferenceEquals(m_ArrowheadLength, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArrowheadLength;
                    m_ArrowheadLength = value;
                    RaisePropertyChanged("ArrowheadLength");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArrowheadWidth;
        public ManagedUIInterop.EditableDoubleViewModel ArrowheadWidth
        {
            get => m_ArrowheadWidth;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArrowheadWidth.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArrowheadWidth = model));
                }
                if (!ReferenceEquals(m_ArrowheadWidth, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArrowheadWidth;
                    m_ArrowheadWidth = value;
                    RaisePropertyChanged("ArrowheadWidth");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_UseArrowheadFactors;
        public ManagedUIInterop.EditableBoolViewModel UseArrowheadFactors
        {
            get => m_UseArrowheadFactors;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to UseArrowheadFactors; the two factor values keep their own
                    // wrappers whichever way this flag is set.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => UseArrowheadFactors = model));
                }
                if (!ReferenceEquals(m_UseArrowheadFactors, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_UseArrowheadFactors;
                    m_UseArrowheadFactors = value;
                    RaisePropertyChanged("UseArrowheadFactors");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArrowheadLengthFactor;
        public ManagedUIInterop.EditableDoubleViewModel ArrowheadLengthFactor
        {
            get => m_ArrowheadLengthFactor;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArrowheadLengthFactor.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArrowheadLengthFactor = model));
                }
                if (!ReferenceEquals(m_ArrowheadLengthFactor, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArrowheadLengthFactor;
                    m_ArrowheadLengthFactor = value;
                    RaisePropertyChanged("ArrowheadLengthFactor");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableDoubleViewModel m_ArrowheadWidthFactor;
        public ManagedUIInterop.EditableDoubleViewModel ArrowheadWidthFactor
        {
            get => m_ArrowheadWidthFactor;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ArrowheadWidthFactor.
                    RegisterDoubleSetter(new Action<ManagedUIInterop.EditableDoubleViewModel>(model => ArrowheadWidthFactor = model));
                }
                if (!ReferenceEquals(m_ArrowheadWidthFactor, value))
                {
                    ManagedUIInterop.EditableDoubleViewModel previous = m_ArrowheadWidthFactor;
                    m_ArrowheadWidthFactor = value;
                    RaisePropertyChanged("ArrowheadWidthFactor");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_AssociateToPlane;
        public ManagedUIInterop.EditableBoolViewModel AssociateToPlane
        {
            get => m_AssociateToPlane;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to AssociateToPlane.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => AssociateToPlane = model));
                }
                if (!ReferenceEquals(m_AssociateToPlane, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_AssociateToPlane;
                    m_AssociateToPlane = value;
                    RaisePropertyChanged("AssociateToPlane");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_AssociateToPointOrCurve;
        public ManagedUIInterop.EditableBoolViewModel AssociateToPointOrCurve
        {
            get => m_AssociateToPointOrCurve;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to AssociateToPointOrCurve.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => AssociateToPointOrCurve = model));
                }
                if (!ReferenceEquals(m_AssociateToPointOrCurve, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_AssociateToPointOrCurve;
                    m_AssociateToPointOrCurve = value;
                    RaisePropertyChanged("AssociateToPointOrCurve");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_AssociateToLeaders;
        public ManagedUIInterop.EditableBoolViewModel AssociateToLeaders
        {
            get => m_AssociateToLeaders;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to AssociateToLeaders.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => AssociateToLeaders = model));
                }
                if (!ReferenceEquals(m_AssociateToLeaders, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_AssociateToLeaders;
                    m_AssociateToLeaders = value;
                    RaisePropertyChanged("AssociateToLeaders");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_CreateGeometry;
        public ManagedUIInterop.EditableBoolViewModel CreateGeometry
        {
            get => m_CreateGeometry;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to CreateGeometry.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => CreateGeometry = model));
                }
                if (!ReferenceEquals(m_CreateGeometry, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_CreateGeometry;
                    m_CreateGeometry = value;
                    RaisePropertyChanged("CreateGeometry");
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ManagedUIInterop.EditableBoolViewModel m_ApplyToDimensionsAndNotes;
        public ManagedUIInterop.EditableBoolViewModel ApplyToDimensionsAndNotes
        {
            get => m_ApplyToDimensionsAndNotes;
            private set
            {
                if (!(value is null))
                {
                    // Callback bound to ApplyToDimensionsAndNotes, the last setting property.
                    RegisterBoolSetter(new Action<ManagedUIInterop.EditableBoolViewModel>(model => ApplyToDimensionsAndNotes = model));
                }
                if (!ReferenceEquals(m_ApplyToDimensionsAndNotes, value))
                {
                    ManagedUIInterop.EditableBoolViewModel previous = m_ApplyToDimensionsAndNotes;
                    m_ApplyToDimensionsAndNotes = value;
                    RaisePropertyChanged("ApplyToDimensionsAndNotes");
                    // As with every wrapper, the old one is disposed only after the event.
                    previous?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Adds no behaviour and forwards the name unchanged. Every setter here calls it, so an
        /// override in a derived class would intercept every change notification.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName) => base.RaisePropertyChanged(propertyName);

        /// <summary>
        /// Same corrupted-state attribute and dispose shape as the nested editors, applied to the
        /// outer view model.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool IsDisposing)
        {
            // True for an explicit Dispose, false for finalization; both paths end in base.Dispose
            // with the same flag.
            if (IsDisposing)
            {
                try
                {
                    // Only the first disposing call sets the flag; repeats skip it and still reach
                    // the base call.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally so the base class's cleanup runs even if the try body throws.
                    base.Dispose(IsDisposing);
                }
            }
            else
            {
                // The empty try leaves m_IsDisposed false on the finalization path; only
                // base.Dispose(false) has an effect.
                try
                {
                }
                finally
                {
                    base.Dispose(IsDisposing);
                }
            }
        }
    }
}
