/*
 * Adds OK, Apply, Cancel and Help command slots to the surface-from-solids manager view model.
 * Unlike the destroyer-managed properties of its base, these are plain fields with public setters.
 * Assigning one raises no PropertyChanged and registers no destroyer, and neither Cleanup nor
 * Dispose clears or disposes them.
 */
using System;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
    public class DialogCommandsViewModel2 : ManagedUI.Interop.FromSolidsNativeViewModel, IDisposable
    {
        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        /// <summary>
        /// Protected, so only a derived dialog view model constructs it; the manager is passed
        /// straight to the base.
        /// </summary>
        protected unsafe DialogCommandsViewModel2(global::ISurfaceFromSolidsManager* manager)
            : base(manager)
        {
        }

        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            set
            {
                m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            set
            {
                m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            set
            {
                m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            set
            {
                m_HelpCommand = value;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing)
        {
            // Both branches call the base with the same flag, and no state of this class is
            // released.
            if (isDisposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
