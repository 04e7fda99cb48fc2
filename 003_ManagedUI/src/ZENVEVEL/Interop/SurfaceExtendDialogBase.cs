/*
 * Adds OK, Apply, Cancel and Help command properties to the surface extend manager base. Its
 * Dispose override passes the disposing flag on to the base unchanged.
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
    public class SurfaceExtendDialogBase : SurfaceExtendManagerBase, IDisposable
    {
        /// <summary>
        /// These four commands are plain fields. They are not registered as destroyers, so base
        /// disposal neither clears nor disposes them.
        /// </summary>
        private ICommand m_OKCommand;

        public ICommand OKCommand
        {
            get { return m_OKCommand; }
            // Assigning does not raise PropertyChanged, so a binding made earlier keeps the
            // previous command.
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
            // Both branches pass the same flag value on to the base.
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
