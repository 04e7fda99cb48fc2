/*
 * Base view model for dialogs, holding the four standard button commands as plain settable
 * properties on top of SafetyZoneViewModel, which receives the native manager.
 */
namespace ZENVEVEL.Interop;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

public class DialogCommandsViewModel : SafetyZoneViewModel, IDisposable
{
	private ICommand okCommand;
	private ICommand applyCommand;
	private ICommand cancelCommand;
	private ICommand helpCommand;
	/// <summary>
	/// Protected, so only derived dialogs construct it; the native manager goes straight to the
	/// base.
	/// </summary>
	protected unsafe DialogCommandsViewModel(ISafetyZoneManager* manager)
		: base(manager)
	{
	}

	public ICommand OKCommand
	{
		get
		{
			return okCommand;
		}
		set
		{
			okCommand = value;
		}
	}

	public ICommand ApplyCommand
	{
		get
		{
			return applyCommand;
		}
		set
		{
			applyCommand = value;
		}
	}

	public ICommand CancelCommand
	{
		get
		{
			return cancelCommand;
		}
		set
		{
			cancelCommand = value;
		}
	}

	public ICommand HelpCommand
	{
		get
		{
			return helpCommand;
		}
		set
		{
			helpCommand = value;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
			}
			finally
			{
				// Base cleanup sits in finally, so it is unconditional, and the disposing flag is
				// forwarded unchanged on both paths.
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
