/*
 * Dialog view model over the host's surface manager that exposes OK, Apply, Cancel and Help
 * commands for binding. All four properties are plain fields. Their setters raise no
 * PropertyChanged and register no command destroyer, so the base release path neither clears nor
 * disposes these commands. A command assigned after binding reaches the view only when the
 * observer callback next raises PropertyChanged for all properties.
 */
using System;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace ZENVEVEL.Interop
{
    public class DialogViewModel7 : ManagedUI.Interop.NativeModelBase, System.IDisposable
    {
        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            set
            {
                // Stored as given; the previous command is not disposed.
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
            if (disposing)
            {
                try {
                } finally {
                    // Forwards to NativeModelBase, which runs the ordered release of commands,
                    // child view models and handles.
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                } finally {
                    // The base releases nothing for disposing false.
                    base.Dispose(false);
                }
            }
        }
    }
}
