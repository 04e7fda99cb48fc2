/*
 * Adds four command slots, OK, Apply, Cancel and Help, on top of NativeModelViewModelBase4 and
 * passes disposal through to the base class.
 */
namespace ZENVEVEL.Interop
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    
    public class CommandDialogViewModelBase : ManagedUI.Interop.NativeModelViewModelBase4, IDisposable
    {
        
        /// <summary>
        /// These four fields are plain storage: they are not registered with
        /// RegisterCommandDestroyer, so DestroyModel does not clear them and this class never
        /// disposes them.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        
        private System.Windows.Input.ICommand m_ApplyCommand;
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private System.Windows.Input.ICommand m_HelpCommand;
        
        public ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
            // Assignment raises no PropertyChanged, so a binding that has already read OKCommand
            // keeps showing the earlier command.
            set {
                this.m_OKCommand = value;
            }
        }
        
        public ICommand ApplyCommand {
            get {
                return this.m_ApplyCommand;
            }
            set {
                this.m_ApplyCommand = value;
            }
        }
        
        public ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
            set {
                this.m_CancelCommand = value;
            }
        }
        
        public ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
            set {
                this.m_HelpCommand = value;
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the same flag to the base; the empty try leaves base.Dispose
            // inside a finally block.
            if ((disposing == true))
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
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
