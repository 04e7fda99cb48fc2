using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Dialog view model over the fill-holes manager base that adds OK, Apply, Cancel and Help
	/// command slots for its owner to fill.
	/// </summary>
	public class DialogViewModel18 : NativeBackedViewModel5, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		public ICommand OKCommand
		{
			get{ return m_OKCommand; }
			// Unlike the base model's commands, these setters only store the value. They neither
			// raise PropertyChanged nor register a destroyer, so releasing the model leaves them
			// set.
			set
			{
				m_OKCommand = value;
			}
		}

		public ICommand ApplyCommand
		{
			get{ return m_ApplyCommand; }
			set
			{
				m_ApplyCommand = value;
			}
		}

		public ICommand CancelCommand
		{
			get{ return m_CancelCommand; }
			set
			{
				m_CancelCommand = value;
			}
		}

		public ICommand HelpCommand
		{
			get{ return m_HelpCommand; }
			set
			{
				m_HelpCommand = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Both branches simply pass the flag on to the base Dispose.
			if (disposing)
			{
				try
				{
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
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
