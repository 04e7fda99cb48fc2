/*
 * Adds four read-only dialog commands (OK, Apply, Cancel and Help) on top of the native view model
 * base. Each command has a destroyer that clears the field, tells bindings, and then disposes the
 * old command. Dispose(bool) marks this level as disposed and then always hands on to the base
 * class, which releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModelBase2: ManagedUI.Interop.NativeViewModelBase4, IDisposable
    {
        
        private void DisposeManaged()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        private void DisposeUnmanaged()
        {
        }
        
        /// <summary>
        /// Separate from the base class's private flag of the same name. DisposeManaged and
        /// Dispose(bool) of this class set it.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        /// <summary>
        /// DisplayName sets the label that property grids show. There is no setter, so only code
        /// inside the class can change the command.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The old value is saved, the field is nulled, and PropertyChanged fires before
            // disposal. Bound controls therefore reread OKCommand as null rather than keep a
            // disposed command. Commands that do not implement IDisposable are simply dropped.
            ICommand propertyValue = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_ApplyCommand;
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Same order as the OK destroyer: save, null the field, notify, then dispose if
            // possible.
            ICommand propertyValue = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_CancelCommand;
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The name raised must match the property name exactly, or bindings to CancelCommand
            // are not refreshed.
            ICommand propertyValue = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_HelpCommand;
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // A null HelpCommand still raises PropertyChanged. The as cast then gives null, and
            // nothing is disposed.
            ICommand propertyValue = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The finally block makes base.Dispose run even if this level's step throws, and the check
        /// makes the flag change happen once. When disposing is false, only base.Dispose(false)
        /// runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
