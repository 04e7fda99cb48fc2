/*
 * Gives the tangent arc view model base four dialog command properties: OK, Apply, Cancel and
 * Help, each exposed as a getter over a private field. Each command has a destroy method that
 * nulls the field, raises PropertyChanged with the property name, and disposes the old instance
 * when it is IDisposable. Disposal sets a local flag and then hands off to the base class, which
 * releases the native tangent handles.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
	public class TangentDialogViewModelBase : ManagedUI.Interop.WireframeArcTangentViewModelBase
	{
		private bool m_IsDisposed;

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		/// <summary>
		/// Passes the native manager pointer straight to the base constructor; no command is
		/// created here.
		/// </summary>
		protected unsafe TangentDialogViewModelBase(global::IWireframeArcTangentManager* manager)
			: base(manager)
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

		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand Property = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			(Property as IDisposable)?.Dispose();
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
			ICommand Property = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			(Property as IDisposable)?.Dispose();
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
			// The order matters here. The command is detached and the change is announced before
			// disposal, so a bound control drops the command rather than invoking one that is
			// already disposed.
			m_InPropertyDestroyer = true;
			ICommand Property = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			(Property as IDisposable)?.Dispose();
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
			ICommand Property = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			(Property as IDisposable)?.Dispose();
			GC.KeepAlive(this);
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
					// This call is in a finally block, so base disposal runs even if the flag
					// update throws.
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
	}
}
