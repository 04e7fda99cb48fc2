/*
 * Surface fence dialog view model that adds OK, Apply, Cancel and Help command properties to
 * SurfaceFenceManagerBase. The constructor passes the native manager to the base, which wraps it
 * and observes its model. Dispose passes the flag through unchanged.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
namespace ZENVEVEL.Interop
{
    public class SurfaceFenceManagerViewModel2 : SurfaceFenceManagerBase, IDisposable
    {
        /// <summary>
        /// The base constructor stores the pointer in a handle and starts the model observer before
        /// this body runs.
        /// </summary>
        protected unsafe SurfaceFenceManagerViewModel2(ISurfaceFenceManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The command fields are not registered with any destroyer, so disposal leaves them as
        /// they are.
        /// </summary>
        private ICommand m_OKCommand;

        public ICommand OKCommand
        {
            get { return m_OKCommand; }
            // Assigning raises no PropertyChanged, so a binding made earlier keeps the previous
            // command.
            set { m_OKCommand = value; }
        }
        private ICommand m_ApplyCommand;

        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            set { m_ApplyCommand = value; }
        }
        private ICommand m_CancelCommand;

        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            set { m_CancelCommand = value; }
        }
        private ICommand m_HelpCommand;

        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            set { m_HelpCommand = value; }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the same flag, so the base's nested cleanup decides what is
            // released.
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
