/*
 * Adds read-only OK, Apply, Cancel and Help commands to a native-model view model built on an
 * ISurfaceNetManager. Each command has its own destroyer, which nulls the field, raises
 * PropertyChanged for that name, disposes the old command if it implements IDisposable, and keeps
 * the instance alive until it is done. Dispose sets its own flag once and forwards to the base in
 * a finally block, on both the disposing and the finalizer path.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ZENVEVEL.ViewModels
{

	/// <summary>
	/// Adds the OK, Apply, Cancel and Help commands to the native model view model.
	/// </summary>
	public class DialogViewModel21 : ManagedUI.Interop.NativeModelViewModel11, IDisposable
	{
		/// <summary>
		/// The manager pointer goes straight to the base class, and this class adds no native state
		/// of its own.
		/// </summary>
		protected unsafe DialogViewModel21(ISurfaceNetManager* manager)
			: base(manager)
		{
		}

		[HandleProcessCorruptedStateExceptions]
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
					// The call is in a finally block so the base releases its state even if the
					// flag step throws; it runs on every call, including a repeated one.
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

		bool m_IsDisposed;

		[DisplayName("OKCommand")]
		public System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		/// <summary>
		/// The same clear, notify and dispose order as the other destroyers applies to the dialog
		/// commands.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");

			// The as cast yields null both for a null command and for one that does not implement
			// IDisposable, so one check covers both cases.
			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("ApplyCommand")]
		public System.Windows.Input.ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		System.Windows.Input.ICommand m_OKCommand;
		System.Windows.Input.ICommand m_ApplyCommand;
		System.Windows.Input.ICommand m_CancelCommand;
		System.Windows.Input.ICommand m_HelpCommand;
	}
}
