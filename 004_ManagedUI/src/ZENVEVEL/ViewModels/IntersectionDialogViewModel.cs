using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Extensions;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Intersection dialog view-model with OK, Apply, Cancel and Help commands over the native
    /// intersection model.
    /// </summary>
    public class IntersectionDialogViewModel : ManagedUI.Interop.IntersectionViewModelBase, IDisposable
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
                // runs.
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // The flag is set before the change is raised, so listeners can tell teardown apart
            // from an edit.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Commands that are not disposable are only dropped, not disposed.
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this instance reachable until the teardown is complete.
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
            // Same order as the OK destroyer: clear the field, raise the change, then dispose the
            // old command.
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
            // Same order as the OK destroyer: clear the field, raise the change, then dispose the
            // old command.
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
            // Same order as the OK destroyer: clear the field, raise the change, then dispose the
            // old command.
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
            // Only the managed flag is set here. The native handles are released by the base.
            try
            {
                // The flag stops the managed step from running twice, but the base call below is
                // not guarded by it.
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
                    // This runs even if the step above throws, so the native observer and model
                    // are always released.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
