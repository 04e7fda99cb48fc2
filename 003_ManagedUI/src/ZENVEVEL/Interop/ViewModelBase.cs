/*
 * Adds OK, Apply, Cancel and Help command slots to the parallel line manager view model. The
 * commands are plain stored references. Their setters raise no PropertyChanged and register no
 * destroyer, so the base's release neither clears nor disposes them, and a binding read before a
 * command is assigned is not notified by the setter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// a viewmodel providing ok, apply, cancel and help commands
    ///
    /// </summary>
    public class ViewModelBase
        : ManagedUI.Interop.NativeViewModelBase12, IDisposable
    {
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;

        protected unsafe ViewModelBase(global::IWireframeLineParallelManager* manager)
            : base(manager)
        {
        }

        #region Commands
        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }

            set
            {
                // The previous command is replaced without being disposed.
                m_OKCommand = value;
            }
        }
        public System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }

            set
            {
                m_ApplyCommand = value;
            }
        }
        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }

            set
            {
                m_CancelCommand = value;
            }
        }
        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }

            set
            {
                m_HelpCommand = value;
            }
        }
        #endregion

        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
        // Forwards the flag unchanged. The four command fields take no part in this release.
        if(disposing)
        {
            try{}
            finally
            {
        base.Dispose(true);
            
            }
        }else
        {
            try{}
            finally
            {
        base.Dispose(false);
            }
        }
        }

    }
}
