/*
 * Dialog view-model that exposes OK, Apply, Cancel and Help commands for binding and can tear each
 * one down separately. Each teardown follows the same order: mark that a property destroyer is
 * running, detach the command from its field, announce the change so bindings read null, and only
 * then dispose the old command if it implements IDisposable. The constructor passes the native
 * manager pointer to NotifyingViewModelBase2. The Dispose override records disposal before handing
 * control on to the base.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    #region DialogViewModel10
    public class DialogViewModel10 : NotifyingViewModelBase2, IDisposable
    {
        #region Constants

        #endregion

        #region Types

        #endregion

        #region Constructors

        /// <summary>
        /// Protected, so only derived classes can create instances; the pointer goes straight to
        /// the base and is not stored in this class.
        /// </summary>
        protected unsafe DialogViewModel10(ISurfaceTrimToPlaneManager* manager)
            : base(manager)
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Becomes true on the first explicit Dispose; the override still forwards to the base on
        /// every call.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        #endregion

        #region Events

        #endregion

        #region Properties

        #region OKCommand

        /// <summary>
        /// Gets the command to execute when the OK button is clicked.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get => m_OKCommand;
        }

        /// <summary>
        /// Destroys the OKCommand property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Set before the notification, so any code reading m_InPropertyDestroyer while
            // handlers run already sees true.
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            // Cleared before RaisePropertyChanged, so a handler that reads OKCommand gets null
            // rather than a command about to be disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // ICommand does not itself require IDisposable, so commands that lack it are only
            // dropped. A field that was already null also gives null here and skips disposal.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region ApplyCommand

        /// <summary>
        /// Gets the command to execute when the Apply button is clicked.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get => m_ApplyCommand;
        }

        /// <summary>
        /// Destroys the ApplyCommand property.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            // Listeners hear about the change before the old command is disposed.
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region CancelCommand

        /// <summary>
        /// Gets the command to execute when the Cancel button is clicked.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get => m_CancelCommand;
        }

        /// <summary>
        /// Destroys the CancelCommand property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            // Uses the literal property name; the notification only reaches bindings whose path
            // matches this string exactly.
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region HelpCommand

        /// <summary>
        /// Gets the command to execute when the Help button is clicked.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get => m_HelpCommand;
        }

        /// <summary>
        /// Destroys the HelpCommand property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps the view-model alive to the end of the method, after the command's Dispose has
            // returned.
            GC.KeepAlive(this);
        }

        #endregion

        #endregion

        #region Methods

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The guard only sets the flag; no other work happens before
                    // base.Dispose(true).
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
                // The empty try with a finally mirrors the disposing branch, so
                // base.Dispose(false) is the only step on the finalizer path.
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
    #endregion
}
