/*
 * Dialog-level view model over TrimmedEdgeExtendViewModelBase that exposes OK, Apply, Cancel and
 * Help commands as read-only properties backed by fields. Each command has a Destroy method that
 * sets m_InPropertyDestroyer, nulls the field, raises PropertyChanged with the property name and
 * then disposes the old command if it is IDisposable. Dispose marks the object once and always
 * calls base.Dispose(true), which runs DisposeProperties and then releases the observer and native
 * model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class TrimmedEdgeExtendDialogViewModel : TrimmedEdgeExtendViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        /// <summary>
        /// DisplayName supplies the label a property grid shows. The getter returns whatever the
        /// field holds, which is null once DestroyOKCommandProperty has run.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Listeners identify the changed property by the string passed to RaisePropertyChanged, so
        /// it must match the property name exactly.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }

        /// <summary>
        /// The flag check does not guard the base call: base.Dispose(true) runs on each disposing
        /// call. The finalizer path goes straight to base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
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
