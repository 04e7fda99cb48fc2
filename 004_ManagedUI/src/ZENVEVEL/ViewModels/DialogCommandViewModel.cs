/*
 * Exposes OK, Apply, Cancel and Help commands on a view-model built over a native primitive torus
 * manager pointer, each backed by a private field and read through a get-only property. A matching
 * destroy method per command clears the field, notifies bindings that the property is now null,
 * and only then disposes the old command if it is disposable. Dispose marks this level as disposed
 * and always hands on to the base class, which continues the chain.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Adds the dialog commands OK, Apply, Cancel and Help to the native model view-model.
    /// </summary>
    public class DialogCommandViewModel : NativeModelViewModel2, IDisposable
    {
        /// <summary>
        /// Separate from any flag in the base classes; it records only that this level's
        /// Dispose(true) has run.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Protected, so instances come only through derived view-models; the native manager
        /// pointer is passed unchanged to the base constructor.
        /// </summary>
        protected unsafe DialogCommandViewModel(global::IPrimitiveTorusManager* manager)
            : base(manager)
        {
        }

        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }

        /// <summary>
        /// Sets the destroy flag before the change notification so handlers can tell a teardown
        /// from an ordinary update; the old value is held locally so it can be disposed after
        /// listeners have seen null.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Commands that do not implement IDisposable are simply dropped; a null field also
            // yields null here and skips disposal.
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return m_ApplyCommand; } }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
                    // The base call sits in finally so the base cleanup runs even if the flag
                    // handling above throws, and a repeated Dispose(true) still reaches the base.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
