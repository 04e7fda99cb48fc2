/*
 * Dialog view model over a native surface manager model, with OK, Apply, Cancel and Help commands
 * exposed as read-only properties. Each command has a destroy method that sets
 * m_InPropertyDestroyer, clears the field, raises PropertyChanged with the property name, and then
 * disposes the old command when it implements IDisposable. Dispose(true) sets this class's flag
 * and then always calls NativeModelViewModel3.Dispose(true). Dispose(false) goes straight to the
 * base, which releases nothing on that path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModel2 : NativeModelViewModel3, IDisposable
    {
        #region fields
        /// <summary>
        /// The getters only read these fields and no setters exist, so only this class can change
        /// them.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;
        #endregion

        #region Has Disposed
        private bool m_IsDisposed = false;
        private void ProtectedDispose()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion
        #region Properties events
        #region Property name: OKCommand
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                unsafe
                {
                    return m_OKCommand;
                }
            }
        }
        #region DestroyOKCommandProperty (raising Changed with null)
        private void DestroyOKCommandProperty()
        {
            // After this runs, OKCommand reads null, and listeners are told so before the old
            // command is disposed; a binding never holds a disposed command as current. Calling it
            // again raises the notification again but disposes nothing.
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disposer = command as IDisposable;
            if (disposer != null)
            {
                disposer.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region Property name: ApplyCommand
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                unsafe
                {
                    return m_ApplyCommand;
                }
            }
        }
        #region DestroyApplyCommandProperty (raising Changed with null)
        private void DestroyApplyCommandProperty()
        {
            // Same order as for OKCommand: clear the field, notify with "ApplyCommand", then
            // dispose the old command if it is disposable.
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposer = command as IDisposable;
            if (disposer != null)
            {
                disposer.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region Property name: CancelCommand
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                unsafe
                {
                    return m_CancelCommand;
                }
            }
        }
        #region DestroyCancelCommandProperty (raising Changed with null)
        private void DestroyCancelCommandProperty()
        {
            // m_InPropertyDestroyer is set to true and not reset here, so it stays true after any
            // destroy method has run.
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposer = command as IDisposable;
            if (disposer != null)
            {
                disposer.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region Property name: HelpCommand
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                unsafe
                {
                    return m_HelpCommand;
                }
            }
        }
        #region DestroyHelpCommandProperty (raising Changed with null)
        private void DestroyHelpCommandProperty()
        {
            // Help follows the same clear, notify, dispose order as the other three commands.
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposer = command as IDisposable;
            if (disposer != null)
            {
                disposer.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #endregion
        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                  // Setting the flag cannot throw, but the base call is still in a finally so it
                  // always runs.
                  if (!m_IsDisposed)
                  {
                    m_IsDisposed = true;
                  }
                }
                finally
                {
                    // NativeModelViewModel3.Dispose(true) then runs its ProtectedDispose and
                    // disposes the model observer and native model handles.
                    base.Dispose(true);
                }
            }
            else
            {
                // The empty try puts the base call in a finally block, which a thread abort cannot
                // interrupt on .NET Framework.
                try { }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
