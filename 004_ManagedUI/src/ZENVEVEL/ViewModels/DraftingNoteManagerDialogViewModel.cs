/*
 * Provides the dialog view model for the drafting note manager. It exposes OK, Apply, Cancel and
 * Help commands on top of DraftingNoteManagerModelBase. Each command has a private destroy method
 * that clears it, notifies bindings, and then disposes the old command if it is disposable.
 * Disposal sets a local flag and always passes through to the base class. The base class then
 * releases the model observer and the native drafting note manager.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using ManagedUI.Interop;

    public class DraftingNoteManagerDialogViewModel : DraftingNoteManagerModelBase, IDisposable
    {
        #region My Fields
        private bool m_IsDisposed = false;
        /// <summary>
        /// The command fields start as null, and the getters return whatever the fields hold.
        /// </summary>
        private ICommand m_OKCommand = null;
        private ICommand m_ApplyCommand = null;
        private ICommand m_CancelCommand = null;
        private ICommand m_HelpCommand = null;
        #endregion My Fields

        #region ViewModel Generated Methods and Fields
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return m_ApplyCommand; } }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }

        private void DestroyOKCommandProperty()
        {
            // Clearing the field and raising PropertyChanged before disposing makes bound controls
            // drop the command before it is disposed.
            m_InPropertyDestroyer = true;
            var old = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyApplyCommandProperty()
        {
            // Same order as DestroyOKCommandProperty: clear, notify, then dispose the old command.
            m_InPropertyDestroyer = true;
            var old = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCancelCommandProperty()
        {
            // Follows the clear, notify, dispose order; a command that is not IDisposable is
            // simply dropped.
            m_InPropertyDestroyer = true;
            var old = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyHelpCommandProperty()
        {
            // Same order again; m_InPropertyDestroyer stays true after the method returns.
            m_InPropertyDestroyer = true;
            var old = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion ViewModel Generated Methods and Fields

        #region My Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            if (disposeManagedResources)
            {
                try
                {
                    // Only the flag changes here; the observer and native model are released by
                    // the base class.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally so that the base teardown runs whatever happens in the try block.
                    base.Dispose(true);
                }
            }
            else
            {
                // The base class has no false branch, so this call releases nothing.
                base.Dispose(false);
            }
        }
        #endregion My Methods
    }
}
