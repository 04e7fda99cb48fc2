/*
 * Gives HoleTableViewModelBase four command slots, OK, Apply, Cancel and Help, and forwards
 * disposal unchanged to the base class.
 */
namespace ZENVEVEL.Interop
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    
    public class HoleTableCommandViewModel : ManagedUI.Interop.HoleTableViewModelBase, IDisposable
    {
        
        /// <summary>
        /// Plain storage: the base class's cleaners never see these fields, so DestroyModel leaves
        /// them set and nothing here disposes them.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        
        private System.Windows.Input.ICommand m_ApplyCommand;
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private System.Windows.Input.ICommand m_HelpCommand;
        
        public ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
            // No PropertyChanged is raised on assignment, so a new command reaches bindings only
            // if they read the property again.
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
            // Either branch ends in base.Dispose with the same flag; the empty try only places
            // that call in a finally block.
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
