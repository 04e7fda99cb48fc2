    /*
     * Adds four settable command slots for a dialog's OK, Apply, Cancel and Help actions on top of
     * NativeViewModel, and otherwise leaves release to the base class. The setters raise no change
     * notification, so a view bound to these properties is not told when one is replaced. Disposal
     * adds no work of its own.
     */
    using CNCSoftware.MVVM;
    using ManagedUI.Interop;
    using MCCoreBase.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

namespace ZENVEVEL.Interop
{
    public class DialogViewModel16 : NativeViewModel, IDisposable
    {
        /// <summary>
        /// Each command stays null until a caller assigns it, and its getter then returns null.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            set
            {
                this.m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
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

        public ICommand CancelCommand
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

        public ICommand HelpCommand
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

        /// <summary>
        /// The disposing flag picks the branch, and each branch passes that same value to
        /// base.Dispose inside a finally, so the base release would still run if the try body
        /// threw.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
