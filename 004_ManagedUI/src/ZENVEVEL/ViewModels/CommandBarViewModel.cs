/*
 * Cone-manager view model that exposes OK, Apply, Cancel and Help commands as read-only
 * properties. Each destroyer sets the base class's m_InPropertyDestroyer flag, detaches its field
 * and raises the change so bindings read null. Only then does it dispose the old command, if that
 * command implements IDisposable. Dispose records its own disposed flag and always continues into
 * the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels;

public class CommandBarViewModel : NativeConeViewModelBase, IDisposable
{
	private bool m_IsDisposed;

	private ICommand m_OKCommand;

	private ICommand m_ApplyCommand;

	private ICommand m_CancelCommand;

	private ICommand m_HelpCommand;

	protected unsafe CommandBarViewModel(IPrimitiveConeManager* manager)
		: base(manager)
	{
	}

	[DisplayName("OKCommand")]
	public ICommand OKCommand => m_OKCommand;

	private void DestroyOKCommandProperty()
	{
		m_InPropertyDestroyer = true;
		// The field is cleared before the event is raised, so any listener that reads OKCommand
		// sees null, never a command that is about to be disposed.
		ICommand oKCommand = m_OKCommand;
		m_OKCommand = null;
		RaisePropertyChanged("OKCommand");
		// A null or non-disposable command fails this pattern test and is simply dropped.
		if (oKCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("ApplyCommand")]
	public ICommand ApplyCommand => m_ApplyCommand;

	private void DestroyApplyCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand applyCommand = m_ApplyCommand;
		m_ApplyCommand = null;
		RaisePropertyChanged("ApplyCommand");
		if (applyCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("CancelCommand")]
	public ICommand CancelCommand => m_CancelCommand;

	private void DestroyCancelCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand cancelCommand = m_CancelCommand;
		m_CancelCommand = null;
		RaisePropertyChanged("CancelCommand");
		if (cancelCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("HelpCommand")]
	public ICommand HelpCommand => m_HelpCommand;

	private void DestroyHelpCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand helpCommand = m_HelpCommand;
		m_HelpCommand = null;
		RaisePropertyChanged("HelpCommand");
		if (helpCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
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
				base.Dispose(true);
			}
		}
		else
		{
			// The false path has no state of its own and only forwards to the base class.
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
