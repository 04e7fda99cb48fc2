/*
 * Dialog view model over a native ellipse manager that exposes OK, Apply, Cancel and Help command
 * slots. It inherits the manager handle, the model observer and disposal from
 * NativeModelViewModel5, and its Dispose only forwards the disposing flag to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
    public class DialogViewModel14 : ManagedUI.Interop.NativeModelViewModel5, IDisposable
    {
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// Protected, so only derived view models construct it; the base wraps the manager and
        /// starts observing its model.
        /// </summary>
        protected unsafe DialogViewModel14(IWireframeEllipseManager* manager)
            : base(manager)
        {
        }

        unsafe public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            // Plain assignment, as in all four command setters here: no PropertyChanged is raised
            // and no destroyer is registered, so base disposal neither clears nor disposes these
            // commands.
            set
            {
                this.m_OKCommand = value;
            }
        }
        unsafe public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
            set
            {
                this.m_ApplyCommand = value;
            }
        }
        unsafe public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            set
            {
                this.m_CancelCommand = value;
            }
        }
        unsafe public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            set
            {
                this.m_HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With true, the base runs its full release; with false, the base does nothing
            // further.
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
