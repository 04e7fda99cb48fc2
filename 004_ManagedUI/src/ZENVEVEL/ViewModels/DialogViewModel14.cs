using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Represents a dialog view model offering OK, Apply, Cancel and Help commands.
    /// </summary>
    public class DialogViewModel14 : ManagedUI.Interop.ViewModelBase7, IDisposable
    {
        #region [ Fields ]

        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Gets the OK command.
        /// </summary>
        [System.ComponentModel.DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// The PropertyDestroyer for the <see cref="DialogViewModel14.OKCommand"/> property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // The flag is set before the field is cleared, so code reacting to the change
            // notification can see that this is a teardown and not a user edit.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_OKCommand;
            // The field is cleared before the notification is raised, so bound views read null
            // instead of a command that is about to be disposed.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // Disposal comes after the notification, so no binding still holds the command when it
            // is torn down; commands that are not disposable are only dropped.
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the apply command.
        /// </summary>
        [System.ComponentModel.DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// The PropertyDestroyer for the <see cref="DialogViewModel14.ApplyCommand"/> property.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            // Same order as the OK command: set the flag, clear the field, notify, then dispose.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        [System.ComponentModel.DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// The PropertyDestroyer for the <see cref="DialogViewModel14.CancelCommand"/> property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            // Same order as the OK command: set the flag, clear the field, notify, then dispose.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the help command.
        /// </summary>
        [System.ComponentModel.DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// The PropertyDestroyer for the <see cref="DialogViewModel14.HelpCommand"/> property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // Same order as the OK command: set the flag, clear the field, notify, then dispose.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Executed when the <see cref="ManagedUI.Interop.ViewModelBase7.Dispose()"/> method is called.
        /// </summary>
        /// <param name="disposing">True, if explicitly called from a Dispose()-method.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag makes repeated Dispose calls harmless at this level; the base
                    // cleanup still runs each time.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally, so the base class releases its native handles even if the code
                    // above throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // A finalizer path touches no managed members and passes straight to the base
                // class.
                base.Dispose(false);
            }
        }

        #endregion
    }
}
