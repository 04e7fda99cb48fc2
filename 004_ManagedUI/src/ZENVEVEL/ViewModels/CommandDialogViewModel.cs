/*
 * Adds the OK, Apply, Cancel and Help commands as read-only ICommand properties on top of
 * SurfaceExtrudeNativeViewModelBase, which supplies the manager handle and notifications. Each
 * command has a private destroyer that clears its field, tells bindings the property changed, and
 * then disposes the old command. Dispose sets its own disposed flag and then always defers to the
 * base class, whose managed path disposes the observer and manager handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class CommandDialogViewModel : ManagedUI.Interop.SurfaceExtrudeNativeViewModelBase
    {
        /// <summary>
        /// Protected, so only subclasses can build it; the manager pointer goes straight to the
        /// base constructor.
        /// </summary>
        protected unsafe CommandDialogViewModel(ISurfaceExtrudeManager* manager)
            : base(manager)
        {
        }

        //-----------------------------------------------------------------------
        // Properties:
        //

        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        //-----------------------------------------------------------------------
        // Property destroyers:
        //

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_OKCommand;
            // The field is nulled before the notification, so a binding that re-reads OKCommand on
            // PropertyChanged gets null rather than the command about to be disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Commands need not implement IDisposable; the as-cast skips disposal for those
            // instead of throwing.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            // Uses the same order as the OK destroyer (clear, notify, then dispose), so no
            // listener is handed a disposed command.
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        //-----------------------------------------------------------------------
        // IDisposable Members:
        //

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
                [MarshalAs(UnmanagedType.U1)] 
                bool gcManaged
                )
        {
            // The managed path sets this class's own m_IsDisposed, which is separate from the base
            // class's private flag of the same name. It then calls base.Dispose(true) in a finally
            // block, so the base runs OnDispose and disposes its handles even if the try block
            // throws.
            if (gcManaged == true)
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
            }
            else
            {
                // The empty try mirrors the managed path; base.Dispose(false) does nothing in
                // SurfaceExtrudeNativeViewModelBase, so this path leaves the handles to their own
                // finalizers.
                try
                {

                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        //-----------------------------------------------------------------------
        // Fields:
        //

        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_OKCommand;

        private System.Windows.Input.ICommand m_ApplyCommand;

        private System.Windows.Input.ICommand m_CancelCommand;

        private System.Windows.Input.ICommand m_HelpCommand;
    }
}
