/*
 * Adds OK, Apply, Cancel and Help command properties on top of NativeBackedViewModel3 for a dialog
 * over a curve-on-one-edge manager. Each command has a private destroyer that clears its field,
 * notifies bindings and disposes the old command if it is IDisposable. Dispose marks this level
 * disposed once and then always hands on to the base Dispose with the same flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModelBase6 : NativeBackedViewModel3, IDisposable
    {
        #region Commands
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        protected unsafe DialogViewModelBase6(global::IWireframeCurveOnOneEdgeManager* manager)
            : base(manager)
        {
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// The field is nulled before RaisePropertyChanged, so a binding that reads OKCommand
        /// during the notification gets null. The old command is disposed only after the
        /// notification has been sent.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // m_InPropertyDestroyer comes from the base and is set at the start of every
            // destroyer.
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (command as IDisposable)?.Dispose();
        }
        #endregion // Commands

        #region Tear Down
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag only records the first disposal. base.Dispose(true) sits in finally
                    // so the base teardown runs even if the try block throws.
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
        #endregion // Tear Down
    }
}
