/*
 * Adds four dialog commands (OK, Apply, Cancel and Help) to the observable model base and exposes
 * them as read-only properties. Each command has a destroyer that clears its field, notifies
 * listeners that the property changed, and then disposes the old command if it can be disposed.
 * Dispose marks this layer disposed and always hands on to the base class, which releases the
 * native handles when disposing.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModelBase7 : ObservableModelBase, IDisposable
    {
        /// <summary>
        /// Private to this class and separate from the base class's flag of the same name.
        /// OnDisposing and Dispose set it, and nothing here clears it.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void OnDisposing()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
            return;
        }


        private void OnFinalizing()
        {
            return;
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return this.m_OKCommand; }
        }
        private void DestroyOKCommandProperty()
        {
            // Marks, through the inherited flag, that a property destroyer has run. The flag stays
            // true afterwards.
            this.m_InPropertyDestroyer = true;
            // The old command is captured before the field is cleared, so listeners that re-read
            // OKCommand during the notification get null rather than a command about to be
            // disposed.
            ICommand okCommand = this.m_OKCommand;
            this.m_OKCommand = null;
            base.RaisePropertyChanged("OKCommand");
            // ICommand does not imply IDisposable, so the command is disposed only when its type
            // implements it. A null field gives a null cast and is skipped.
            IDisposable disposable = okCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this object reachable until the teardown has finished.
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return this.m_ApplyCommand; }
        }
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand applyCommand = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            // Same order as the OK destroyer: clear the field, notify, then dispose.
            base.RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = applyCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return this.m_CancelCommand; }
        }
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand cancelCommand = this.m_CancelCommand;
            this.m_CancelCommand = null;
            // Notification goes out before disposal, as in the other destroyers.
            base.RaisePropertyChanged("CancelCommand");
            IDisposable disposable = cancelCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return this.m_HelpCommand; }
        }
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand helpCommand = this.m_HelpCommand;
            this.m_HelpCommand = null;
            // Running this twice is harmless: the second call notifies again, but the field is
            // already null, so nothing is disposed.
            base.RaisePropertyChanged("HelpCommand");
            IDisposable disposable = helpCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
            return;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag check cannot throw, but placing the base call in finally guarantees
                    // base.Dispose(true) runs in every case.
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
            else
            {
                try
                {
                }
                finally
                {
                    // On the finalizer path this layer has nothing of its own to release, so it
                    // only forwards false to the base.
                    base.Dispose(false);
                }
            }
            return;
        }
    }
}
