/*
 * Extends a tangent dialog view model with a Length editable value, commands to choose which point
 * is being edited and to reselect the reference entity, and extra enabling notifications tied to
 * the selection count. Its own Length is released before the base class disposes.
 */
using ManagedUI.Interop;
using System;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
    public partial class WireframeLineTangentThroughPointManagerViewModel : TangentDialogViewModel
    {
        private ICommand m_SetCurrentlyEditingCommand;
        private ICommand m_ReselectReferenceEntityCommand;
        private EditableDoubleViewModel m_Length;
        private bool m_IsDisposed;

        protected override void Dispose(bool disposing)
        {
            // Own release first; the base runs in a finally so it still disposes if Length's
            // disposal throws.
            if (disposing)
            {
                try
                {
                    WireframeLineTangentThroughPointManagerViewModelRelease();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void WireframeLineTangentThroughPointManagerViewModelRelease()
        {
            EditableDoubleViewModel length = m_Length;
            // Null check because Length is settable and may never have been assigned.
            if (length != null)
            {
                ((IDisposable)length).Dispose();
            }
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // A NumberSelected change also announces both endpoint enable flags; these calls
            // re-enter this override, but their names do not match, so the recursion stops after
            // one level.
            if (propertyName == "NumberSelected")
            {
                RaisePropertyChanged("EnableEndpoint1");
                RaisePropertyChanged("EnableEndpoint2");
            }
        }

        public ICommand SetCurrentlyEditingCommand
        {
            get
            {
                return m_SetCurrentlyEditingCommand;
            }
            set
            {
                m_SetCurrentlyEditingCommand = value;
            }
        }

        public ICommand ReselectReferenceEntityCommand
        {
            get
            {
                return m_ReselectReferenceEntityCommand;
            }
            set
            {
                m_ReselectReferenceEntityCommand = value;
            }
        }

        public EditableDoubleViewModel Length
        {
            get
            {
                return m_Length;
            }
            set
            {
                m_Length = value;
            }
        }

        private void OnSetCurrentlyEditingCommand(string param)
        {
            // Toggle: "One" while One is being edited gives None, "One" while Two gives One, and
            // "None" always gives None; an unknown name makes Enum.Parse throw.
            PointToEdit value = (PointToEdit)Enum.Parse(typeof(PointToEdit), param);
            CurrentlyEditing = (value != CurrentlyEditing ? value : PointToEdit.None);
        }

        /// <summary>
        /// Numbered differently from the position dialog's PointToEdit: None is 2 here.
        /// </summary>
        public enum PointToEdit
        {
            One = 0,
            Two = 1,
            None = 2,
        }
    }
}
