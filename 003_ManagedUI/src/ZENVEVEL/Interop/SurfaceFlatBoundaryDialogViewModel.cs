/*
 * Top-level flat-boundary dialog view model. Its protected constructor hands the native manager to
 * SurfaceFlatBoundaryViewModelBase, which wraps and observes it. Four plain ICommand properties
 * hold the OK, Apply, Cancel and Help actions. Dispose adds nothing of its own and forwards the
 * disposing flag to the base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class SurfaceFlatBoundaryDialogViewModel : SurfaceFlatBoundaryViewModelBase, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		protected unsafe SurfaceFlatBoundaryDialogViewModel(ISurfaceFlatBoundaryManager* manager)
			: base(manager)
		{
		}

		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			// Plain store: unlike the base's command setters, it raises no PropertyChanged and
			// registers no destroyer, so release does not clear these commands.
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
