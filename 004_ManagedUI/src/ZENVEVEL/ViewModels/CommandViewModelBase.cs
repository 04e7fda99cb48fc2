/*
 * Adds four commands (OK, Apply, Cancel and Help) to the revolved native model view model. Each is
 * exposed read-only and has a destroyer that clears it. A destroyer nulls the field, notifies
 * bindings, and then disposes the old command if it is disposable. Dispose keeps its own flag and
 * always forwards to the base for the actual teardown.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using CNCSoftware.MVVM;
    using ManagedUI.Interop;
    using System.Runtime.ExceptionServices;
    using System.Security;

    public class CommandViewModelBase : ManagedUI.Interop.RevolvedNativeModelViewModel, IDisposable
    {
        bool m_IsDisposed;
        /// <summary>
        /// The getters return these fields directly, so each command reads null until it is
        /// assigned and again after its destroyer runs.
        /// </summary>
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally makes base.Dispose(true) run even if the flag update throws. It
                // also runs on every call, not only the first.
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
                // The finalizer path touches no managed fields and only forwards false to the
                // base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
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
        /// Clearing the field first means listeners that read OKCommand in the PropertyChanged
        /// callback see null. The old command is disposed only after they are notified. A command
        /// that is not IDisposable is simply dropped.
        /// </summary>
        void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_OKCommand as IDisposable;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            resource?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_ApplyCommand as IDisposable;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            resource?.Dispose();
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_CancelCommand as IDisposable;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            resource?.Dispose();
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_HelpCommand as IDisposable;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            resource?.Dispose();
        }
    }
}
