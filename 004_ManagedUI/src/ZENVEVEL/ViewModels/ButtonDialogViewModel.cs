/*
 * Adds four dialog command slots (OK, Apply, Cancel and Help) to the native view model base, each
 * exposed read-only and paired with a private destroy method. Each destroy method marks the object
 * as inside a property destroyer, clears its field, raises PropertyChanged for the name, and then
 * disposes the old command if it is IDisposable. Dispose(bool) records its own disposed flag and
 * then always passes the same disposing value to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class ButtonDialogViewModel : NativeViewModelBase, IDisposable
    {
        /// <summary>
        /// Flag for this level only; the base keeps its own private m_IsDisposed.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        /// <summary>
        /// The finally makes base.Dispose run with the same disposing even after the return. m_IsDisposed
        /// only moves from false to true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only for disposing false. The empty try with a finally calls
            // base.Dispose(false), which does nothing in NativeViewModelBase.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand => m_OKCommand;

        private void DestroyOKCommandProperty()
        {
            // Set here and never reset; it stays true after any destroy call.
            m_InPropertyDestroyer = true;
            // The field is cleared before the notification, so a binding that rereads OKCommand
            // sees null, and the old command is disposed only afterwards.
            ICommand oKCommand = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // as IDisposable gives null for a command that is not disposable; such a command is
            // simply dropped.
            IDisposable disposable = oKCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand => m_ApplyCommand;

        private void DestroyApplyCommandProperty()
        {
            // Same clear, notify, dispose order as DestroyOKCommandProperty.
            m_InPropertyDestroyer = true;
            ICommand applyCommand = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = applyCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand => m_CancelCommand;

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand cancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = cancelCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand => m_HelpCommand;

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand helpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = helpCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
