/*
 * Adds OK, Apply, Cancel and Help command slots to a dialog view model built from a
 * revolved-surface manager. The constructor is protected, so only a derived class can create one.
 * Unlike the other command properties, these setters are public. They raise no PropertyChanged,
 * register no destroyer and don't dispose the command they replace.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace ZENVEVEL.Interop
{
	public class DialogViewModel19 : RevolvedViewModelBase, IDisposable
	{
		protected unsafe DialogViewModel19(ISurfaceRevolvedManager* manager)
			: base(manager)
		{
		}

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
			// This level has nothing to release, so both branches only call the base.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;
	}
}
