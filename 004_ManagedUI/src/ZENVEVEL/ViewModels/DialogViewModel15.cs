/*
 * Dialog view model that exposes four commands (OK, Apply, Cancel, Help) through read-only
 * properties. Each command has a private destroyer that clears its field, raises PropertyChanged
 * for it and then disposes the old command if it is IDisposable. Dispose marks this class disposed
 * once and, on both the dispose and finalizer paths, always passes on to DialogBase.Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModel15 : DialogBase, IDisposable
    {
        private ICommand m_OKCommand;
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }
        /// <summary>
        /// The field is nulled and announced before the old command is disposed, so listeners that
        /// re-read OKCommand get null instead of a disposed command. KeepAlive keeps this instance
        /// reachable until the destroyer returns.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_ApplyCommand;
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return m_ApplyCommand; } }
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_CancelCommand;
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_HelpCommand;
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This is separate from DialogBase's private flag of the same name and records only this
        /// class's own disposal.
        /// </summary>
        private bool m_IsDisposed = false;
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The finally block makes base.Dispose(true) run even if this class's cleanup
                // throws.
                try {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                // The finalizer path has nothing of its own to release here and only forwards
                // false to the base.
                try {
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

}
