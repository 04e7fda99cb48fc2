/*
 * Adds OK, Apply, Cancel and Help command slots to the spiral view model base. The commands are
 * plain settable fields that this class neither creates nor registers for clearing on disposal.
 * Dispose always forwards to the base with the same flag, so all native release stays in
 * ViewModelBase5.
 */
using System;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ZENVEVEL.Interop;

public class DialogViewModelBase11 : ViewModelBase5, IDisposable
{
	private ICommand m_OKCommand;

	private ICommand m_ApplyCommand;

	private ICommand m_CancelCommand;

	private ICommand m_HelpCommand;

	public DialogViewModelBase11()
	{
	}

	protected unsafe DialogViewModelBase11(IWireframeSpiralManager* manager)
		: base(manager)
	{
	}

	private void OnDestroy()
	{
	}

	private void OnFinalize()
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
		if (disposing)
		{
			try
			{
				// The return still runs the finally block, so base.Dispose(true) happens once and
				// control never reaches the disposing-false call below.
				return;
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		try
		{
		}
		finally
		{
			base.Dispose(disposing: false);
		}
	}
}
