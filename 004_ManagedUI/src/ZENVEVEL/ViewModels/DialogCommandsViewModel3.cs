/*
 * Adds four read-only dialog command properties, OK, Apply, Cancel and Help, to the wireframe
 * line-normal base view model. Each command has a private destroyer that sets
 * m_InPropertyDestroyer, clears the backing field, raises PropertyChanged for that name and then
 * disposes the old command if it implements IDisposable. Dispose marks the instance as disposed
 * and then hands on to the base Dispose with the same flag.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels;

public class DialogCommandsViewModel3 : WireframeLineNormalNativeViewModelBase, IDisposable
{
	private bool m_IsDisposed = false;

	private ICommand m_OKCommand;

	private ICommand m_ApplyCommand;

	private ICommand m_CancelCommand;

	private ICommand m_HelpCommand;

	[DisplayName("OKCommand")]
	public ICommand OKCommand => m_OKCommand;

	private void DestroyOKCommandProperty()
	{
		// The local copy keeps the old command for disposal. Clearing the field before the event
		// lets bindings that re-read OKCommand get null rather than a command that is about to be
		// disposed.
		m_InPropertyDestroyer = true;
		ICommand okCommand = m_OKCommand;
		m_OKCommand = null;
		RaisePropertyChanged("OKCommand");
		(okCommand as IDisposable)?.Dispose();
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
		(applyCommand as IDisposable)?.Dispose();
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
		(cancelCommand as IDisposable)?.Dispose();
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
		(helpCommand as IDisposable)?.Dispose();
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
				// Placed in finally, so the base handles are released on every disposing call, not
				// just the first.
				base.Dispose(true);
			}
		}
		else
		{
			// On the finalizer path no state is touched here, and the base receives false.
			base.Dispose(false);
		}
	}
}
