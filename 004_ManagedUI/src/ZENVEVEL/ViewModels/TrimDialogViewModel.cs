/*
 * Holds the OK, Apply, Cancel and Help commands of a dialog behind getters with no setters, built
 * on ObservableModelViewModel. Each DestroyXProperty method retires one command in the same order:
 * set the inherited m_InPropertyDestroyer flag, capture and clear the field, raise
 * PropertyChanged, then dispose the old command if it is IDisposable. Dispose(bool) marks a
 * private flag and always passes control to the base class, on both the explicit and the finalizer
 * path.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    using ManagedUI.Interop;

    /// <summary>
    /// Dialog view model exposing the OK, Apply, Cancel and Help commands.
    /// </summary>
    public class TrimDialogViewModel : ObservableModelViewModel, IDisposable
    {
        /// <summary>
        /// Private to this class; setting it does not stop base.Dispose from running.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        /// <summary>
        /// Part of the native code for destroying elements, called during destruction.
        /// </summary>
        private void Dispose_TrimDialog_()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Part of the native code for initializing elements, called during construction.
        /// </summary>
        private void Init_TrimDialog_()
        {
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        // OKCommand  Destructor
        private void DestroyOKCommandProperty()
        {
            // The flag is set first and never lowered in this method.
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_OKCommand;

            // Cleared before the notification, so a listener that reads OKCommand during
            // PropertyChanged gets null rather than the command about to be disposed.
            m_OKCommand = null;

            RaisePropertyChanged("OKCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        // ApplyCommand  Destructor
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_ApplyCommand;

            m_ApplyCommand = null;

            RaisePropertyChanged("ApplyCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        // CancelCommand  Destructor
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_CancelCommand;

            m_CancelCommand = null;

            // As with OK, a null field or an ICommand that does not implement IDisposable is
            // dropped without any Dispose call.
            RaisePropertyChanged("CancelCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        // HelpCommand  Destructor
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_HelpCommand;

            m_HelpCommand = null;

            RaisePropertyChanged("HelpCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On the explicit-dispose path the flag check does nothing on repeat calls, and
            // base.Dispose(true) sits in finally so it runs even if the try block throws.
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
                    // Dispose base class
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path nothing is released locally, and the empty try places
                // base.Dispose(false) in a finally block, which a thread abort cannot interrupt on
                // .NET Framework.
                try
                {
                    ; // Do NOT Remove
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
