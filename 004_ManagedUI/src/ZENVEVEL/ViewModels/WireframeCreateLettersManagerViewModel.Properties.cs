/*
 * Bridges a native letters manager to bindings. The constructor wraps each manager value in an
 * editable view model, turns each button into a command that calls the manager, fills the font
 * references, and attaches observers to the two enum values. Each of these is paired at once with
 * a destroyer registered on the base, which runs them at release. The enum properties read and
 * write the manager directly and leave change notification to those observers.
 */
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeCreateLettersManagerViewModel
    {
        /// <summary>
        /// Native observer on the manager's align-letters-by model; set in the constructor, then
        /// freed and nulled by DestroyEnumObservers.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pAlignLettersByObserver;
        /// <summary>
        /// Native observer on the manager's position-on-arc model, with the same lifetime as the
        /// one above.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pPositionOnArcByObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command calls the manager. Each registers its destroyer, which the base runs at
        /// release, as the observers of its enum values do.
        /// </summary>
        public unsafe WireframeCreateLettersManagerViewModel(IWireframeCreateLettersManager* manager)
            : base(manager)
        {
            // Each lambda ignores its parameter and dereferences RawNativeModel every time it
            // runs, rather than holding on to the constructor's manager pointer.
            m_SelectTrueTypeCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectTrueType());
            RegisterPropertyDestroyer(DestroySelectTrueTypeCommandProperty);
            m_BrowseToFontFolderCommand = new DelegateCommand<object>(parameter => RawNativeModel->BrowseToFontFolder());
            RegisterPropertyDestroyer(DestroyBrowseToFontFolderCommandProperty);
            m_LoadFileCommand = new DelegateCommand<object>(parameter => RawNativeModel->LoadFile());
            RegisterPropertyDestroyer(DestroyLoadFileCommandProperty);
            m_AddSymbolCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddSymbol());
            RegisterPropertyDestroyer(DestroyAddSymbolCommandProperty);
            // The enum commands take the chosen name as a string parameter and pass it to their
            // handlers.
            m_EnumAlignLettersByCommand = new DelegateCommand<string>(OnEnumAlignLettersByCommand);
            RegisterPropertyDestroyer(DestroyEnumAlignLettersByCommandProperty);
            m_EnumPositionOnArcByCommand = new DelegateCommand<string>(OnEnumPositionOnArcByCommand);
            RegisterPropertyDestroyer(DestroyEnumPositionOnArcByCommandProperty);
            m_SelectChainCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectChain());
            RegisterPropertyDestroyer(DestroySelectChainCommandProperty);
            m_SetNoteTextOptionsCommand = new DelegateCommand<object>(parameter => RawNativeModel->SetNoteTextOptions());
            RegisterPropertyDestroyer(DestroySetNoteTextOptionsCommandProperty);
            m_ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
            RegisterPropertyDestroyer(DestroyReselectBasePointCommandProperty);
            // Each editable view model reads its value and enabled state once here, then follows
            // the host through its own observer.
            m_FontFolder = new EditableStringViewModel(manager->GetFontFolder());
            RegisterPropertyDestroyer(DestroyFontFolderProperty);
            m_Letters = new EditableStringViewModel(manager->GetLetters());
            RegisterPropertyDestroyer(DestroyLettersProperty);
            m_Height = new EditableDoubleViewModel(manager->GetHeight());
            RegisterPropertyDestroyer(DestroyHeightProperty);
            m_Spacing = new EditableDoubleViewModel(manager->GetSpacing());
            RegisterPropertyDestroyer(DestroySpacingProperty);
            m_Radius = new EditableDoubleViewModel(manager->GetRadius());
            RegisterPropertyDestroyer(DestroyRadiusProperty);
            // Passed by ref so that AssignFontReferences writes the field itself.
            AssignFontReferences(ref m_FontReferences, manager->GetFontReferences());
            RegisterPropertyDestroyer(DestroyFontReferencesProperty);
            // The callback raises the property name exactly as spelled, so a binding on
            // AlignLettersBy refreshes whenever the manager's model reports a change, including
            // one made through the setter below.
            m_pAlignLettersByObserver = Module1.ObserveModel(&manager->GetAlignLettersBy()->Model, () => RaisePropertyChanged("AlignLettersBy"));
            m_pPositionOnArcByObserver = Module1.ObserveModel(&manager->GetPositionOnArcBy()->Model, () => RaisePropertyChanged("PositionOnArcBy"));
            // A single destroyer covers both observers and is registered only after both exist.
            RegisterPropertyDestroyer(DestroyEnumObservers);
        }

        private unsafe void DestroyEnumObservers()
        {
            Module1.DeleteObserver(m_pAlignLettersByObserver);
            // Nulled so the field holds no pointer to a freed observer.
            m_pAlignLettersByObserver = null;
            Module1.DeleteObserver(m_pPositionOnArcByObserver);
            m_pPositionOnArcByObserver = null;
        }

        /// <summary>
        /// These getters return the instances made in the constructor and never read the manager.
        /// </summary>
        public EditableStringViewModel FontFolder
        {
            get
            {
                return m_FontFolder;
            }
        }

        public EditableStringViewModel Letters
        {
            get
            {
                return m_Letters;
            }
        }

        public EditableDoubleViewModel Height
        {
            get
            {
                return m_Height;
            }
        }

        public EditableDoubleViewModel Spacing
        {
            get
            {
                return m_Spacing;
            }
        }

        public EditableDoubleViewModel Radius
        {
            get
            {
                return m_Radius;
            }
        }

        /// <summary>
        /// Set by the EnumAlignLettersByCommand handler, on the manager; its change comes back through
        /// the observer.
        /// </summary>
        public unsafe LetterAlignment AlignLettersBy
        {
            get
            {
                // The native int is cast to the enum unchecked, so a value outside
                // LetterAlignment's members comes through as-is.
                return (LetterAlignment)RawNativeModel->GetAlignLettersBy()->GetValue();
            }
            set
            {
                // No PropertyChanged is raised here; the observer raises it once the manager's
                // model reports the new value.
                RawNativeModel->GetAlignLettersBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Set by the EnumPositionOnArcByCommand handler, on the manager; its change comes back through
        /// the observer.
        /// </summary>
        public unsafe ArcPlacement PositionOnArcBy
        {
            get
            {
                return (ArcPlacement)RawNativeModel->GetPositionOnArcBy()->GetValue();
            }
            set
            {
                // As with AlignLettersBy, the observer raises PropertyChanged for PositionOnArcBy,
                // not this setter.
                RawNativeModel->GetPositionOnArcBy()->SetValue((int)value);
            }
        }
    }
}
