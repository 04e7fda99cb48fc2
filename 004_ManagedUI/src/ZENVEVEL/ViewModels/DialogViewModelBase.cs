/*
 * Base view model for dialogs that owns four commands (OK, Apply, Cancel and Help), exposed
 * through getters only. On the first Dispose(true), each command is torn down by its destroyer,
 * which clears the field, raises PropertyChanged, and disposes the old command if it is
 * IDisposable. DisposableViewModelBase then finishes the teardown. Later calls and the finalizer
 * path go straight to the base.
 */
using System;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModelBase : DisposableViewModelBase, IDisposable
    {

        #region Private Members

        /// <summary>
        /// Set before the destroyers run, so a reentrant Dispose(true) from a PropertyChanged
        /// handler skips them.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                        // The order is OK, Apply, Cancel, Help. Each destroyer raises its own
                        // PropertyChanged before disposing, so bindings drop a command before it
                        // is disposed.
                        DestroyOKCommandProperty();
                        DestroyApplyCommandProperty();
                        DestroyCancelCommandProperty();
                        DestroyHelpCommandProperty();
                    }
                }
                finally
                {
                    // Runs in finally, so base teardown happens even if a destroyer or its
                    // notification throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path the commands are managed objects and are not touched; only
                // the base runs.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #region Commands

        private System.Windows.Input.ICommand m_OKCommand = null;



        /// <summary>
        /// OKCommand
        /// </summary>
        [System.ComponentModel.DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }


        /// <summary>
        /// Destroy the OKCommand property
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // The flag is left set after this method returns.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            // Notifies with the field already null, so a binding that rereads the property gets
            // null rather than a command about to be disposed.
            this.RaisePropertyChanged("OKCommand");
            // A command that is not IDisposable gives null here and is dropped, and a null field
            // also skips disposal.
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            // KeepAlive holds this view model reachable until the destroyer finishes.
            System.GC.KeepAlive(this);
        }
        private System.Windows.Input.ICommand m_ApplyCommand = null;



        /// <summary>
        /// ApplyCommand
        /// </summary>
        [System.ComponentModel.DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }


        /// <summary>
        /// Destroy the ApplyCommand property
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            // Uses the same clear, notify, then dispose order as DestroyOKCommandProperty.
            this.RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        private System.Windows.Input.ICommand m_CancelCommand = null;



        /// <summary>
        /// CancelCommand
        /// </summary>
        [System.ComponentModel.DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }


        /// <summary>
        /// Destroy the CancelCommand property
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            // Uses the same clear, notify, then dispose order as DestroyOKCommandProperty.
            this.RaisePropertyChanged("CancelCommand");
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        private System.Windows.Input.ICommand m_HelpCommand = null;



        /// <summary>
        /// HelpCommand
        /// </summary>
        [System.ComponentModel.DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }


        /// <summary>
        /// Destroy the HelpCommand property
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            // Uses the same clear, notify, then dispose order as DestroyOKCommandProperty.
            this.RaisePropertyChanged("HelpCommand");
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        #endregion
    }
}
