/*
 * Adds OK, Apply, Cancel and Help command slots to the untrim view model, and forwards disposal
 * unchanged to its base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using System.Windows.Input;

#pragma warning disable CS1591

namespace ZENVEVEL.Interop
{
	public class UntrimDialogViewModelBase : UntrimModelViewModelBase, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		protected unsafe UntrimDialogViewModelBase(ISurfaceUntrimManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// Only stores the command: no change notification and no disposal of the one replaced, so
		/// set it before bindings read it.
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
			// No state of its own; with false the base also skips all cleanup.
			if (disposing)
			{
				try
				{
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
	}
}

#pragma warning restore CS1591
