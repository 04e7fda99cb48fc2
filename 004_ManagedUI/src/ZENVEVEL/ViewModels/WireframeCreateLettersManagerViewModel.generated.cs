/*
 * View model for the create-letters manager's dialog, extending LettersDialogViewModelBase. It
 * adds command properties for font, file, symbol, alignment, arc placement, chain, note text and
 * base point actions, plus text, size and font reference values. Each property has a destroyer
 * that sets m_InPropertyDestroyer, clears the field, raises PropertyChanged under the property's
 * name and disposes the old value. Two handlers parse a string into LetterAlignment or
 * ArcPlacement and store it in AlignLettersBy or PositionOnArcBy. Dispose marks this level and
 * passes on down the chain.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using RENRANIX.Translation;
using ZENVEVEL.ViewModels;
using static ManagedUI.Interop.Extensions;
using static RENRANIX.Translation.NativeConverterHelpers;
using FontReferenceViewModelCollection = ZENVEVEL.Interop.FontReferenceViewModelCollection;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCreateLettersManagerViewModel : LettersDialogViewModelBase
    {
        /// <summary>
        /// Private to this level; each base class keeps its own flag with the same name.
        /// </summary>
        private bool m_IsDisposed;

        #region SelectTrueTypeCommand

        private ICommand m_SelectTrueTypeCommand;

        [DisplayName("SelectTrueTypeCommand")]
        public ICommand SelectTrueTypeCommand
        {
            get
            {
                // Returns null until a command is stored in the field, and again after
                // DestroySelectTrueTypeCommandProperty runs.
                return m_SelectTrueTypeCommand;
            }
        }

        private void DestroySelectTrueTypeCommandProperty()
        {
            // The flag goes up first, so anything reached from the PropertyChanged below can see
            // that a destroyer is in progress.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectTrueTypeCommand;
            // The field is cleared before the notice, so bindings re-read null and drop the old
            // command before it is disposed.
            m_SelectTrueTypeCommand = null;
            RaisePropertyChanged("SelectTrueTypeCommand");

            // The command is disposed only if it implements IDisposable; otherwise the reference
            // is just dropped.
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region BrowseToFontFolderCommand

        private ICommand m_BrowseToFontFolderCommand;

        [DisplayName("BrowseToFontFolderCommand")]
        public ICommand BrowseToFontFolderCommand
        {
            get
            {
                return m_BrowseToFontFolderCommand;
            }
        }

        private void DestroyBrowseToFontFolderCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_BrowseToFontFolderCommand;
            // Same order as the other command destroyers: a binding to BrowseToFontFolderCommand
            // sees null before the old command is released.
            m_BrowseToFontFolderCommand = null;
            RaisePropertyChanged("BrowseToFontFolderCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region LoadFileCommand

        private ICommand m_LoadFileCommand;

        [DisplayName("LoadFileCommand")]
        public ICommand LoadFileCommand
        {
            get
            {
                return m_LoadFileCommand;
            }
        }

        private void DestroyLoadFileCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_LoadFileCommand;
            // Clearing LoadFileCommand first means a control bound to it loses its command before
            // the old instance is disposed.
            m_LoadFileCommand = null;
            RaisePropertyChanged("LoadFileCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region AddSymbolCommand

        private ICommand m_AddSymbolCommand;

        [DisplayName("AddSymbolCommand")]
        public ICommand AddSymbolCommand
        {
            get
            {
                return m_AddSymbolCommand;
            }
        }

        private void DestroyAddSymbolCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_AddSymbolCommand;
            // As in every destroyer here, the notice name matches the property and its
            // DisplayName, so renaming the property means changing all three.
            m_AddSymbolCommand = null;
            RaisePropertyChanged("AddSymbolCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region EnumAlignLettersByCommand

        private ICommand m_EnumAlignLettersByCommand;

        [DisplayName("EnumAlignLettersByCommand")]
        public ICommand EnumAlignLettersByCommand
        {
            get
            {
                return m_EnumAlignLettersByCommand;
            }
        }

        private void DestroyEnumAlignLettersByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_EnumAlignLettersByCommand;
            m_EnumAlignLettersByCommand = null;
            RaisePropertyChanged("EnumAlignLettersByCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region EnumPositionOnArcByCommand

        private ICommand m_EnumPositionOnArcByCommand;

        [DisplayName("EnumPositionOnArcByCommand")]
        public ICommand EnumPositionOnArcByCommand
        {
            get
            {
                return m_EnumPositionOnArcByCommand;
            }
        }

        private void DestroyEnumPositionOnArcByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_EnumPositionOnArcByCommand;
            // Destroying this command leaves PositionOnArcBy as it is; only the command reference
            // is released.
            m_EnumPositionOnArcByCommand = null;
            RaisePropertyChanged("EnumPositionOnArcByCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region SelectChainCommand

        private ICommand m_SelectChainCommand;

        [DisplayName("SelectChainCommand")]
        public ICommand SelectChainCommand
        {
            get
            {
                return m_SelectChainCommand;
            }
        }

        private void DestroySelectChainCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectChainCommand;
            m_SelectChainCommand = null;
            RaisePropertyChanged("SelectChainCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region SetNoteTextOptionsCommand

        private ICommand m_SetNoteTextOptionsCommand;

        [DisplayName("SetNoteTextOptionsCommand")]
        public ICommand SetNoteTextOptionsCommand
        {
            get
            {
                return m_SetNoteTextOptionsCommand;
            }
        }

        private void DestroySetNoteTextOptionsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SetNoteTextOptionsCommand;
            m_SetNoteTextOptionsCommand = null;
            RaisePropertyChanged("SetNoteTextOptionsCommand");

            // A null or non-disposable old command is skipped without error.
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region ReselectBasePointCommand

        private ICommand m_ReselectBasePointCommand;

        [DisplayName("ReselectBasePointCommand")]
        public ICommand ReselectBasePointCommand
        {
            get
            {
                return m_ReselectBasePointCommand;
            }
        }

        private void DestroyReselectBasePointCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ReselectBasePointCommand;
            // The base point command is released the same way; from here on,
            // ReselectBasePointCommand reads null.
            m_ReselectBasePointCommand = null;
            RaisePropertyChanged("ReselectBasePointCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region FontFolder

        private EditableStringViewModel m_FontFolder;

        private void DestroyFontFolderProperty()
        {
            m_InPropertyDestroyer = true;
            // EditableStringViewModel exposes Dispose directly, so only a null check is needed
            // here rather than an IDisposable cast.
            EditableStringViewModel oldValue = m_FontFolder;
            m_FontFolder = null;
            RaisePropertyChanged("FontFolder");

            // The value is null if the destroyer already ran; a repeat call then raises the change
            // again and disposes nothing.
            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Letters

        private EditableStringViewModel m_Letters;

        private void DestroyLettersProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel oldValue = m_Letters;
            m_Letters = null;
            // The change is raised with the name "Letters", so listeners bound to that name
            // re-read it and see null.
            RaisePropertyChanged("Letters");

            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Height

        private EditableDoubleViewModel m_Height;

        private void DestroyHeightProperty()
        {
            m_InPropertyDestroyer = true;
            // The double-valued wrappers Height, Spacing and Radius follow the same sequence:
            // flag, clear, notify, dispose.
            EditableDoubleViewModel oldValue = m_Height;
            m_Height = null;
            RaisePropertyChanged("Height");

            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Spacing

        private EditableDoubleViewModel m_Spacing;

        private void DestroySpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_Spacing;
            m_Spacing = null;
            RaisePropertyChanged("Spacing");

            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Radius

        private EditableDoubleViewModel m_Radius;

        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");

            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region FontReferences

        private FontReferenceViewModelCollection m_FontReferences;

        /// <summary>
        /// Returns the current collection, or null once DestroyFontReferencesProperty has run.
        /// </summary>
        public FontReferenceViewModelCollection FontReferences
        {
            get
            {
                return m_FontReferences;
            }
        }

        private void DestroyFontReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            FontReferenceViewModelCollection oldValue = m_FontReferences;
            m_FontReferences = null;
            RaisePropertyChanged("FontReferences");

            if (oldValue != null)
            {
                // The old collection is disposed only after listeners have been told that
                // FontReferences changed to null.
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// The explicit values make the names parsed by OnEnumPositionOnArcByCommand map to 0 and
        /// 1; for example, "Bottom" parses to 1.
        /// </summary>
        public enum ArcPlacement
        {
            Top = 0,
            Bottom = 1
        }

        /// <summary>
        /// The values run explicitly from 0 to 3; parsing "TopOfChain" yields 2.
        /// </summary>
        public enum LetterAlignment
        {
            Horizontal = 0,
            Vertical = 1,
            TopOfChain = 2,
            Arc = 3
        }

        private void OnEnumAlignLettersByCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively. "Arc" gives LetterAlignment.Arc
            // (3), while "arc" or an unknown name throws ArgumentException. A numeric string is
            // also accepted as is: "2" gives TopOfChain, and "7" gives an unnamed value 7 without
            // throwing.
            AlignLettersBy = (LetterAlignment)Enum.Parse(typeof(LetterAlignment), value);
            GC.KeepAlive(this);
        }

        private void OnEnumPositionOnArcByCommand(string value)
        {
            // Arc placement is parsed the same way: "Top" gives 0, "Bottom" gives 1, and a null
            // value throws ArgumentNullException.
            PositionOnArcBy = (ArcPlacement)Enum.Parse(typeof(ArcPlacement), value);
            GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting this flag does not mark the base classes as disposed, since each
                    // keeps its own.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Passes on to LettersDialogViewModelBase, which in turn reaches
                    // LettersNativeViewModelBase's release of resources, then the observer, then
                    // the handle.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                { }
                finally
                {
                    // The false case also travels down the chain unchanged.
                    base.Dispose(false);
                }
            }
        }
    }
}
