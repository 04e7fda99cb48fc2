/*
 * Adds the OK, Apply, Cancel and Help command properties of a standard dialog on top of the
 * automatic spline view model base. Each command has a read-only getter and a private destroyer
 * that clears the field, announces the change and then disposes the old command if it can be
 * disposed. Disposal records a local flag and passes the same disposing value to the base class,
 * which releases the native handles.
 */
using System;

namespace ZENVEVEL.ViewModels
{
    public class StandardDialogViewModel : ManagedUI.Interop.WireframeSplineAutomaticViewModelBase, IDisposable
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; it is set on the first
        /// Dispose(true).
        /// </summary>
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_OKCommand;

        private System.Windows.Input.ICommand m_ApplyCommand;

        private System.Windows.Input.ICommand m_CancelCommand;

        private System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// DisplayName supplies the label a property grid shows; with only a getter, the field can
        /// be changed only inside this class.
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
        /// The field is nulled before PropertyChanged fires, so a listener that reads OKCommand
        /// during the event sees null, not a command about to be disposed. Disposal comes only
        /// after listeners have been told.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // The base class declares this flag for derived classes; a destroyer sets it on entry.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // ICommand does not extend IDisposable, so the as-cast gives null for a command that
            // is not disposable, and such a command is simply dropped.
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the destroyer has finished.
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        /// <summary>
        /// Same order as the OK destroyer: clear ApplyCommand, notify, then dispose the old value.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        /// <summary>
        /// Clears CancelCommand before notifying, so bindings read null, then disposes the old
        /// command if it is IDisposable.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        /// <summary>
        /// Same clear, notify, dispose sequence for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the flag step sits in try, and base.Dispose(true) sits in finally, so the
                // base still releases its handles if anything before it throws; a second call
                // reaches the base again.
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
            }
            else
            {
                // No local work on the non-disposing path; forwarding false makes the automatic
                // base's Dispose skip all of its handle releases.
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
