/*
 * Dialog view model over a native bounding-box manager that exposes OK, Apply, Cancel and Help
 * commands as read-only properties for binding. Each command has a private destroyer that clears
 * the field, raises PropertyChanged for it, and then disposes the old command if it implements
 * IDisposable. Dispose marks this instance as disposed and always passes on to the base class,
 * which releases the native model and its handles.
 */
namespace ZENVEVEL.ViewModels {
    using ManagedUI;
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Security;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class DialogViewModel25 : ManagedUI.Interop.NativeBoundingBoxViewModelBase, System.IDisposable {
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        [System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public System.Windows.Input.ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
        }
        [System.ComponentModel.DisplayNameAttribute("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand {
            get {
                return this.m_ApplyCommand;
            }
        }
        [System.ComponentModel.DisplayNameAttribute("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
        }
        [System.ComponentModel.DisplayNameAttribute("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    // m_IsDisposed only records the first explicit dispose; base.Dispose(true)
                    // runs in the finally block on every call, so each repeated disposal reaches
                    // the base again.
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // In NativeBoundingBoxViewModelBase, Dispose(false) does nothing.
                base.Dispose(false);
            }
        }
        private void DestroyOKCommandProperty() {
            // Tells the base class that a property destroyer is running before the command is
            // cleared.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_OKCommand;
            // The field is cleared and PropertyChanged is raised before the old command is
            // disposed, so a binding that reads OKCommand again in its handler gets null rather
            // than a disposed command.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // A command that does not implement IDisposable is simply dropped.
            System.IDisposable disposable = (old as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the notification and the disposal have
            // finished.
            System.GC.KeepAlive(this);
        }
        private void DestroyApplyCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            System.IDisposable disposable = (old as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        private void DestroyCancelCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            System.IDisposable disposable = (old as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        private void DestroyHelpCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            System.IDisposable disposable = (old as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
    }
}
