/*
 * Puts the standard dialog commands OK, Apply, Cancel and Help on top of ViewModelBase5 as
 * read-only ICommand properties. Each command has a destroy method that clears its field, reports
 * the change through RaisePropertyChanged and then disposes the old command if it implements
 * IDisposable. Disposal sets a local flag and always forwards to the base class, which releases
 * its native handles only when passed true.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;


namespace ZENVEVEL.ViewModels
{
    #region DialogViewModel8

    public class DialogViewModel8 : ViewModelBase5, IDisposable
    {
        #region Commands

        #region OKCommand

        private ICommand m_OKCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Sets m_InPropertyDestroyer first. The field is cleared before the event is raised, so
        /// any handler that reads OKCommand already gets null. The old command is disposed only
        /// after listeners have been told.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // A null old value fails the is-test, so an unset command is skipped without error.
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); }
            GC.KeepAlive(this);
        }

        #endregion


        #region ApplyCommand

        private ICommand m_ApplyCommand;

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
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); }
            GC.KeepAlive(this);
        }

        #endregion


        #region CancelCommand

        private ICommand m_CancelCommand;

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
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); }
            GC.KeepAlive(this);
        }

        #endregion


        #region HelpCommand

        private ICommand m_HelpCommand;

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
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (oldValue is IDisposable)
            { ((IDisposable)oldValue).Dispose(); }
            GC.KeepAlive(this);
        }

        #endregion

        #endregion


        #region Disposal

        /// <summary>
        /// This flag is separate from the private disposal flag in ViewModelBase5, because each
        /// class can see only its own private field.
        /// </summary>
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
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
                    // Runs in finally, so the base cleanup still happens if the code above throws.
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
                    // Passing false reaches ViewModelBase5.Dispose, whose body acts only on true,
                    // so no handles are released on this path.
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }

    #endregion
}
