/*
 * Dialog base view model that adds OK, Apply, Cancel and Help command properties on top of
 * NotifyingViewModelBase3. It passes the manager pointer to that base at construction. Disposal
 * only forwards the disposing flag to the base class.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
    public class DialogViewModelBase9 : NotifyingViewModelBase3, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The manager pointer goes straight to NotifyingViewModelBase3.
        /// </summary>
        protected unsafe DialogViewModelBase9(IDraftingSmartDimensionsManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Unlike the editor command properties, these setters raise no PropertyChanged, register
        /// nothing for teardown, and do not dispose the command they replace.
        /// </summary>
        public ICommand OKCommand
        {
            get => m_OKCommand;
            set => m_OKCommand = value;
        }

        public ICommand ApplyCommand
        {
            get => m_ApplyCommand;
            set => m_ApplyCommand = value;
        }

        public ICommand CancelCommand
        {
            get => m_CancelCommand;
            set => m_CancelCommand = value;
        }

        public ICommand HelpCommand
        {
            get => m_HelpCommand;
            set => m_HelpCommand = value;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
          [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the same flag to base.Dispose. The empty try blocks add no
            // work of their own.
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
