/*
 * Adds OK, Apply, Cancel and Help commands to the manager view model as plain settable properties,
 * and chains disposal to the base with the same disposing flag. The constructor only forwards the
 * manager pointer, so the base's manager handle and model observer exist once it returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class DialogViewModel2 : NativeModelViewModel2, IDisposable
    {
        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        protected unsafe DialogViewModel2(global::IPrimitiveTorusManager* manager)
            : base(manager)
        {
        }

        private void ReleaseCommandsAndProperties()
        {
        }

        private void AttachedCommandToProperties()
        {
        }

        /// <summary>
        /// A plain field setter. Unlike the registered properties in derived view models, it raises
        /// no PropertyChanged and registers no destroyer, so disposal leaves the assigned command
        /// in place.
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
            // The try blocks are empty; the finally only guarantees the base call with the
            // matching flag.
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
