using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Implements the dialog commands shared by the manager view models.
    /// </summary>
    public class DialogViewModelBase10 : ViewModelBase9, IDisposable
    {
        protected unsafe DialogViewModelBase10(ISurfaceExtendManager* manager)
            : base(manager)
        {
        }

        #region [DisplayName("OKCommand")]

        /// <summary>
        /// Holds the member variable for property OKCommand.
        /// </summary>
        private ICommand m_OKCommand;

        /// <summary>
        /// Get the value of property OKCommand.
        /// </summary>
        [DisplayName(@"OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Destroys the value of property OKCommand.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Marks that a destroyer ran; the flag is shared with the base class and never
            // cleared.
            m_InPropertyDestroyer = true;

            // The field is cleared before notifying, so bindings that read OKCommand during the
            // event see null and not a disposed command.
            ICommand spOKCommand = m_OKCommand;
            m_OKCommand = null;
            // Raised while the old command is still alive, so listeners can unhook from it first.
            RaisePropertyChanged("OKCommand");
            (spOKCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region [DisplayName("ApplyCommand")]

        /// <summary>
        /// Holds the member variable for property ApplyCommand.
        /// </summary>
        private ICommand m_ApplyCommand;

        /// <summary>
        /// Get the value of property ApplyCommand.
        /// </summary>
        [DisplayName(@"ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        /// <summary>
        /// Destroys the value of property ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            // Same order as the OK command: clear the field, notify, then dispose the old command.
            ICommand spApplyCommand = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (spApplyCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region [DisplayName("CancelCommand")]

        /// <summary>
        /// Holds the member variable for property CancelCommand.
        /// </summary>
        private ICommand m_CancelCommand;

        /// <summary>
        /// Get the value of property CancelCommand.
        /// </summary>
        [DisplayName(@"CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        /// <summary>
        /// Destroys the value of property CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            // Same order as the OK command: clear the field, notify, then dispose the old command.
            ICommand spCancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (spCancelCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region [DisplayName("HelpCommand")]

        /// <summary>
        /// Holds the member variable for property HelpCommand.
        /// </summary>
        private ICommand m_HelpCommand;

        /// <summary>
        /// Get the value of property HelpCommand.
        /// </summary>
        [DisplayName(@"HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        /// <summary>
        /// Destroys the value of property HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            // Same order as the OK command: clear the field, notify, then dispose the old command.
            ICommand spHelpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (spHelpCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region Disposable Support

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // The local flag is set first; the base class is called from a finally, so it runs
            // even if setting the flag fails.
            if (isDisposing == true)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                        DestroyOKCommandProperty();
                        DestroyApplyCommandProperty();
                        DestroyCancelCommandProperty();
                        DestroyHelpCommandProperty();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path touches no managed fields and only forwards to the base
                // class.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
