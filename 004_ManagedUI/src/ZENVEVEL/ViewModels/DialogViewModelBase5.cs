/*
 * Dialog view model that adds OK, Apply, Cancel and Help command properties to the native-backed
 * base view model and chains its disposal to it. Each command has a read-only getter and a private
 * Destroy method. That method clears the field, raises PropertyChanged with the property's name,
 * and only then disposes the old command if it implements IDisposable. Dispose(bool) marks the
 * instance disposed and forwards to the base class on both the explicit and the finalizer path.
 */
#pragma warning disable 1591
#pragma warning disable 108

namespace ZENVEVEL.ViewModels
{
    #region Using Directives

    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    #endregion

    public class DialogViewModelBase5 : ManagedUI.Interop.NativeBackedViewModel, System.IDisposable
    {

        #region Fields

        private bool m_IsDisposed = false;

        private System.Windows.Input.ICommand m_OKCommand = null;

        private System.Windows.Input.ICommand m_ApplyCommand = null;

        private System.Windows.Input.ICommand m_CancelCommand = null;

        private System.Windows.Input.ICommand m_HelpCommand = null;

        #endregion

        #region Commands

        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// The old command is kept in a local so it can still be disposed after the field is null.
        /// Raising the notification first means a listener that re-reads OKCommand gets null, not a
        /// disposed command. ICommand does not extend IDisposable, so the cast skips commands that
        /// do not implement it, and a null field skips the call.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var sControl = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (sControl as global::System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var sControl = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (sControl as global::System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var sControl = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (sControl as global::System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var sControl = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (sControl as global::System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion Commands

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose(true) sits in the finally, so it runs on every explicit Dispose whether
            // or not the body throws. The return keeps the finalizer path below from running as
            // well.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            // On the finalizer path only the base class is called, with disposing false.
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
