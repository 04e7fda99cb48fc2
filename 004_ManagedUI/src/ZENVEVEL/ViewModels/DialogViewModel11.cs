/*
 * Dialog view model on top of NativeModelViewModelBase4 that exposes four read-only commands: OK,
 * Apply, Cancel and Help. Each command has a private destroy method that clears its field,
 * notifies bindings and then disposes the old command when it is disposable. Dispose(bool) marks
 * this level disposed and always ends by calling the base, which releases the native handles only
 * when disposing is true.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModel11 : NativeModelViewModelBase4, IDisposable
    {
        /// <summary>
        /// A separate field from the base class's private m_IsDisposed of the same name. It is set
        /// on the first Dispose(true).
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Both branches call base.Dispose in a finally, so base cleanup runs even if this level's
        /// work throws. With false the try is empty, so only the base is reached.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            else
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Returns null once DestroyOKCommandProperty has run.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// The field is cleared before the event so handlers reading OKCommand see null. The old
        /// command is disposed only after the notice, and only if it implements IDisposable,
        /// because the as test yields null otherwise. A second call finds null and only raises the
        /// event again.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Same steps for ApplyCommand: set the flag, clear, notify "ApplyCommand", then dispose
        /// the old value if disposable.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Clears CancelCommand, notifies under its name, and then disposes the previous command
        /// when it supports IDisposable.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// HelpCommand counterpart. Handlers of the notice see null, and the old command is
        /// disposed afterwards.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
