/*
 * Adds OK, Apply, Cancel and Help command slots to the trimmed-edge-extend view model, and passes
 * disposal straight to its base.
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
	public class DialogViewModelBase16 : NativeModelViewModelBase3, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		protected unsafe DialogViewModelBase16(ISurfaceTrimmedEdgeExtendManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// A plain field swap: no PropertyChanged is raised and the previous command is not
		/// disposed, unlike the notified properties elsewhere.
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
			// Nothing of its own to release; with false the base releases nothing either.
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
