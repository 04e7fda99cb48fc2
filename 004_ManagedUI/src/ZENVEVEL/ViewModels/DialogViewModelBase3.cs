/*
 * Dialog layer over the arc-endpoints base that exposes OK, Apply, Cancel and Help commands as
 * read-only properties and gives each a destroyer that clears it. Every destroyer keeps the same
 * order: set the destroyer flag, take the old command, null the field, raise the change so bound
 * views re-read and see null, then dispose the old command if it is disposable. Disposal marks
 * this layer disposed and then always hands off to the base release.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModelBase3 : WireframeArcEndpointsViewModelBase, IDisposable
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; this one records disposal
        /// of this layer only.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        private void InitializeGeneratedMembers()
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

        /// <summary>
        /// The field is nulled before the notification, so a listener reading OKCommand during the
        /// event gets null rather than a command about to be disposed.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (command as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (command as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            // RaisePropertyChanged is virtual, so an override in a subclass, such as
            // WireframeArcEndpointsManagerViewModel, runs here too.
            RaisePropertyChanged("CancelCommand");
            (command as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (command as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag is set only once, but base.Dispose(true) in the finally runs on
                    // every disposing call and even if this block throws.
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
                // On the finalizer path this layer touches nothing of its own and only forwards to
                // the base.
                base.Dispose(false);
            }
        }
    }
}
