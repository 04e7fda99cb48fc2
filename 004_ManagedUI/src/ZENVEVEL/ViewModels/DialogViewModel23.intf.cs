/*
 * Dialog view model over the native manager that exposes OK, Apply, Cancel and Help commands as
 * read-only properties. Each command has a destroyer that clears its field, raises PropertyChanged
 * for that name and disposes the old command if it is disposable. Disposal sets a local flag and
 * then defers to NativeViewModelBase16, which destroys properties and releases the manager and its
 * observer.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModel23 : ManagedUI.Interop.NativeViewModelBase16, IDisposable
    {
        /// <summary>
        /// Only derived types can create this. The manager pointer goes straight to the base, which
        /// wraps and observes it.
        /// </summary>
        protected unsafe DialogViewModel23(ISurfaceRuledLoftedManager* manager)
            : base(manager)
        {
        }

        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;
        
        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

		private void DestroyOKCommandProperty()
		{
			// The field is set to null before notifying, so listeners see no command. The old
			// command is disposed only after listeners have been told.
			m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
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

		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand command = this.m_ApplyCommand;
			this.m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

        [DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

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
					// The base release runs in the finally, even if setting the flag throws.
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
					// When disposing is false, only the base path runs, and it releases nothing.
					base.Dispose(false);
				}
            }
        }
    }
}
