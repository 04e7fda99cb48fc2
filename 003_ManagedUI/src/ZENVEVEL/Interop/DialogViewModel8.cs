/*
 * Base for dialog view models that adds four command slots (OK, Apply, Cancel and Help) on top of
 * NotifyingViewModelBase. The slots are plain get and set properties. Assigning one raises no
 * PropertyChanged and registers no destroyer, so a replaced command is neither announced nor
 * disposed here.
 */
namespace ZENVEVEL.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows.Input;

    public class DialogViewModel8 : NotifyingViewModelBase, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Passes the manager straight to the base, which takes the model handle and starts
        /// observing the model.
        /// </summary>
        protected unsafe DialogViewModel8(ISurfaceReflowUVManager* manager)
            : base(manager)
        {
        }

        private void __dtor()
        {
        }

        private void __finalize()
        {
        }

        public ICommand OKCommand
        {
            get => 
                this.m_OKCommand;
            set => 
                this.m_OKCommand = value;
        }

        public ICommand ApplyCommand
        {
            get => 
                this.m_ApplyCommand;
            set => 
                this.m_ApplyCommand = value;
        }

        public ICommand CancelCommand
        {
            get => 
                this.m_CancelCommand;
            set => 
                this.m_CancelCommand = value;
        }

        public ICommand HelpCommand
        {
            get => 
                this.m_HelpCommand;
            set => 
                this.m_HelpCommand = value;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches pass the same flag to the base inside finally. With false the base
            // does nothing, because it acts only when disposing is true.
            if (disposing)
            {
                try
                {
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
