/*
 * Adds four dialog commands (OK, Apply, Cancel and Help) to the helix manager view model base, as
 * plain stored properties.
 */
using ManagedUI.Interop;
using System;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
	public class CommandViewModelBase : ManagedViewModelBase2, IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		protected unsafe CommandViewModelBase(IWireframeHelixManager* manager)
			: base(manager)
		{
		}

		private void OnDispose()
		{
		}

		private void OnReset()
		{
		}

		/// <summary>
		/// Unlike the commands in derived classes, these setters raise no PropertyChanged and
		/// register no destroyer. Disposal therefore leaves these commands set, and bindings are
		/// not told of later assignments.
		/// </summary>
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			set
			{
				m_OKCommand = value;
			}
		}

		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
			set
			{
				m_ApplyCommand = value;
			}
		}

		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			set
			{
				m_CancelCommand = value;
			}
		}

		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			set
			{
				m_HelpCommand = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only forwards to the base; it adds no cleanup of its own.
			base.Dispose(disposing);
		}
	}
}
