/*
 * Adds OK, Apply, Cancel and Help commands to NotifyingViewModelBase2 for a trim-to-plane manager,
 * each kept in a plain field with a public setter. These setters raise no PropertyChanged and
 * register no destroyer, so replacing a command after a view has read it is not announced. Dispose
 * passes its argument unchanged to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL;
using ZENVEVEL.Interop;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class DialogViewModel11 : NotifyingViewModelBase2, IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		protected unsafe DialogViewModel11(ISurfaceTrimToPlaneManager* manager)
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
		protected override void Dispose(bool disposing)
		{
			// Both branches have empty try blocks, so the finally does nothing but forward the
			// same disposing value to the base.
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
