using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Dialog base that adds OK, Apply, Cancel and Help commands on top of the flowline native
    /// view-model.
    /// </summary>
    public class DialogViewModelBase4 : NativeViewModelBase10, IDisposable
    {
        /// <summary>
        /// True if this instance is disposed, otherwise false.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing Field for the <see cref="OKCommand"/> property
        /// </summary>
        private ICommand m_OKCommand;
        /// <summary>
        /// Backing Field for the <see cref="ApplyCommand"/> property
        /// </summary>
        private ICommand m_ApplyCommand;
        /// <summary>
        /// Backing Field for the <see cref="CancelCommand"/> property
        /// </summary>
        private ICommand m_CancelCommand;
        /// <summary>
        /// Backing Field for the <see cref="HelpCommand"/> property
        /// </summary>
        private ICommand m_HelpCommand;

        /// <summary>
        /// Gets the OK command.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                // The value is null until it is set, and it is null again after the destroyer
                // runs, so bindings must allow null.
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Every command destroyer follows the same order: set the flag, clear the field, raise
            // the change, then dispose the old command.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Plain ICommand objects are not disposable, so the cast skips disposal for them, and
            // a null field gives null here.
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this instance alive while the old command is disposed.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the Apply command.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            // Same order as the OK destroyer: the field is cleared and listeners are told before
            // the old command is disposed.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the Cancel command.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            // Same order as the OK destroyer: the field is cleared and listeners are told before
            // the old command is disposed.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the Help command.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // Same order as the OK destroyer: the field is cleared and listeners are told before
            // the old command is disposed.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the View Model.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is explicitly called.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposed flag only guards the managed step. The base dispose in the finally
            // block runs on every call, including repeated ones.
            try
            {
                if (disposing && !m_IsDisposed)
                {
                    //
                    // Native model reference will be released by Dispose() method.
                    // Model observer will be automatically released.
                    //
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // ReSharper disable once TryFinallyCanBeSimplified
                try
                {
                }
                finally
                {
                    // This must stay last, because the base releases the native observer and model
                    // handles.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
