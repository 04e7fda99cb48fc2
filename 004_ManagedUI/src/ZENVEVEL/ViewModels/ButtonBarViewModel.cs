/*
 * Button bar view model that exposes OK, Apply, Cancel and Help commands to bindings on top of
 * NativeViewModelBase13. Each command has a private destroyer that sets m_InPropertyDestroyer,
 * clears the field and raises PropertyChanged with the property name, then disposes the old
 * command if it is disposable. Dispose sets its own flag and then always defers to the base class,
 * which releases the native handles.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public class ButtonBarViewModel : NativeViewModelBase13, IDisposable 
    {   
        private bool m_IsDisposed = false;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Both branches reach base.Dispose through a finally, so base cleanup runs even if the
        /// local step throws.
        /// </summary>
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
        /// Clears m_OKCommand before notifying, so a binding that reads OKCommand again gets null;
        /// the old command is disposed afterwards, and only if it implements IDisposable.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var OKCommand = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            if (OKCommand is IDisposable)
            {
                ((IDisposable)OKCommand).Dispose();
            }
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

        /// <summary>
        /// Follows the same sequence as DestroyOKCommandProperty for the Apply command; without the
        /// null assignment, bindings would read the disposed command again.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var ApplyCommand = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            if (ApplyCommand is IDisposable)
            {
                ((IDisposable)ApplyCommand).Dispose();
            }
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

        /// <summary>
        /// Because notification comes before disposal, handlers run while the old Cancel command is
        /// still usable.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var CancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (CancelCommand is IDisposable)
            {
                ((IDisposable)CancelCommand).Dispose();
            }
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

        /// <summary>
        /// The is check skips disposal when HelpCommand is null or does not implement IDisposable.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var HelpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (HelpCommand is IDisposable)
            {
                ((IDisposable)HelpCommand).Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
