/*
 * Base dialog view model over a trim-to-surfaces manager that adds OK, Apply, Cancel and Help
 * command slots to SurfacesManagerViewModelBase. The constructor is protected, so instances come
 * only from derived classes.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class TrimSurfacesDialogViewModel : SurfacesManagerViewModelBase
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        protected unsafe TrimSurfacesDialogViewModel(ISurfaceTrimToSurfacesManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// These four command properties are plain public fields. Setting one raises no
        /// PropertyChanged, registers no destroyer and leaves the previous command undisposed, so
        /// the caller owns each command's lifetime.
        /// </summary>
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

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the flag unchanged to the base, which releases the manager
            // handle and observer only when disposing is true.
            if (disposing)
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
