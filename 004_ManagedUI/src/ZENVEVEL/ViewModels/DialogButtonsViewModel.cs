/*
 * View model for a dialog's OK, Apply, Cancel and Help buttons, each exposed as a read-only
 * command. Each command has a destroyer that clears the field, notifies bindings and then disposes
 * the old command. Disposal marks its own flag and then always runs the base disposal, which
 * releases the observer and native model handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
	public class DialogButtonsViewModel : ObservableViewModelBase3, IDisposable
	{
		private bool m_IsDisposed;

		private System.Windows.Input.ICommand m_OKCommand;

		private System.Windows.Input.ICommand m_ApplyCommand;

		private System.Windows.Input.ICommand m_CancelCommand;

		private System.Windows.Input.ICommand m_HelpCommand;

		private void DisposeManaged()
		{
			// The check makes repeated disposal a no-op at this level.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("OKCommand")]
		public System.Windows.Input.ICommand OKCommand => m_OKCommand;

		/// <summary>
		/// m_InPropertyDestroyer is set before the notification, so code reacting to it can tell a
		/// teardown from an ordinary change.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand command = m_OKCommand;
			m_OKCommand = null;
			// Bindings are told after the field is null, so re-reading OKCommand gives null and
			// not a command about to be disposed.
			RaisePropertyChanged("OKCommand");
			// Only commands that implement IDisposable are disposed. Any other command is just
			// dropped.
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ApplyCommand")]
		public System.Windows.Input.ICommand ApplyCommand => m_ApplyCommand;

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand command = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public System.Windows.Input.ICommand CancelCommand => m_CancelCommand;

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
			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand => m_HelpCommand;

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
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					// Run in finally so the base still releases native handles if DisposeManaged
					// throws.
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
