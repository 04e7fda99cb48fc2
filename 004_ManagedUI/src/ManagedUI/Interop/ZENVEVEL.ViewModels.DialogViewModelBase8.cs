namespace ZENVEVEL.ViewModels {
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Adds the common OK, Apply, Cancel and Help commands to the bisect native base.
    /// </summary>
    public class DialogViewModelBase8 : ManagedUI.Interop.NativeViewModelBase12, IDisposable {
        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void Dispose_Derived() {
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>
        /// Gets the OKCommand.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return this.m_OKCommand; } }
        /// <summary>
        /// Sets the destroyer flag, clears the field, notifies bindings, then disposes the old
        /// command. Bindings therefore see null before the object they held is torn down.
        /// </summary>
        private void DestroyOKCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_OKCommand;
            this.m_OKCommand = null;

            this.RaisePropertyChanged("OKCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the ApplyCommand.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return this.m_ApplyCommand; } }
        private void DestroyApplyCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_ApplyCommand;
            this.m_ApplyCommand = null;

            this.RaisePropertyChanged("ApplyCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the CancelCommand.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return this.m_CancelCommand; } }
        private void DestroyCancelCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_CancelCommand;
            this.m_CancelCommand = null;

            this.RaisePropertyChanged("CancelCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the HelpCommand.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return this.m_HelpCommand; } }
        private void DestroyHelpCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_HelpCommand;
            this.m_HelpCommand = null;

            this.RaisePropertyChanged("HelpCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // The empty try with a finally keeps the base call out of reach of a thread abort
                // on the finalizer path.
                try {}
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
