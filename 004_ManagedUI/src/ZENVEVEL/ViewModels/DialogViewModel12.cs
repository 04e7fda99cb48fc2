/*
 * Adds OK, Apply, Cancel and Help command properties on top of NativeModelViewModel5. Each is
 * read-only to bindings and backed by a private field. For each command, a private destroyer sets
 * m_InPropertyDestroyer, clears the field, and raises PropertyChanged so bindings pick up null.
 * Only then does it dispose the old command, if that command implements IDisposable. Dispose(bool)
 * records its own disposal flag and always hands off to the base Dispose with the same argument,
 * so the base still releases the native model.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using System.Windows.Input;
    using System.Windows.Threading;
    using ManagedUI.Interop;
    
    
    /// <summary>
    /// Re-lists IDisposable, which NativeModelViewModel5 already implements; the public Dispose()
    /// comes from the base and reaches the override below through the virtual Dispose(bool).
    /// </summary>
    public class DialogViewModel12 : ManagedUI.Interop.NativeModelViewModel5, System.IDisposable
    {
        
        [System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                // Returns null before a command is assigned and again after
                // DestroyOKCommandProperty.
                return this.m_OKCommand;
            }
        }
        
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The old value is captured before the field is cleared, so it can still be disposed
            // after listeners have been told.
            System.Windows.Input.ICommand oldValue = this.m_OKCommand;
            this.m_OKCommand = null;
            // Raised while the field is already null, so a binding that re-reads OKCommand gets
            // null rather than a command about to be disposed.
            this.RaisePropertyChanged("OKCommand");
            // ICommand does not require IDisposable, so the as-cast yields null for commands that
            // are not disposable, and those are left alone.
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }
        
        private void DestroyApplyCommandProperty()
        {
            // Same order as DestroyOKCommandProperty: set the flag, clear the field, notify, then
            // dispose.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_CancelCommand;
            this.m_CancelCommand = null;
            // Listeners see CancelCommand as null before the old command is disposed.
            this.RaisePropertyChanged("CancelCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_HelpCommand;
            this.m_HelpCommand = null;
            // A second call finds the field already null, raises the notification again and skips
            // disposal.
            this.RaisePropertyChanged("HelpCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Each class in the chain keeps its own private m_IsDisposed; this one only records
            // that DialogViewModel12's override has run.
            if (disposing)
            {
                try
                {
                    // A second Dispose leaves the flag true, but base.Dispose(true) still runs on
                    // every call, so repeated calls reach the base cleanup again.
                    if ((this.m_IsDisposed == false))
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in finally so the base releases its resources even if the code above
                    // throws.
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
                    // The false path adds nothing here and passes false straight to the base,
                    // which then does no cleanup.
                    base.Dispose(false);
                }
            }
        }
        
        private bool m_IsDisposed = false;
        
        /// <summary>
        /// Backing field for OKCommand; this class only reads and clears it.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        
        private System.Windows.Input.ICommand m_ApplyCommand;
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private System.Windows.Input.ICommand m_HelpCommand;
    }
}
