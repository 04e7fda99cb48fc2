/*
 * Gives the parting-line view model base the dialog commands OK, Apply, Cancel and Help, each
 * read-only with a private destroyer. A destroyer clears its field, raises PropertyChanged through
 * WireframeCurvePartingLineViewModelBase, and then disposes the old command if it implements
 * IDisposable. Dispose(true) marks this level disposed and then runs the base teardown:
 * ReleaseManagedState, the model observer and the manager handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class PartingLineDialogViewModelBase : WireframeCurvePartingLineViewModelBase, IDisposable
    {
        #region Commands
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor takes the manager into a handle and starts observing its Model
        /// before any code here runs.
        /// </summary>
        protected unsafe PartingLineDialogViewModelBase(global::IWireframeCurvePartingLineManager* manager)
            : base(manager)
        {
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Reads the field into a local first, so the old command can still be disposed after the
        /// field is null and the change has been raised.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
            // The literal name matches the property and its DisplayName, so bindings on OKCommand
            // re-read it and see null.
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
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally, so the base releases its observer and manager handle even if the
                    // try throws; a disposing value of false is passed on as false.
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
