/*
 * Dialog view model over the whole manager that adds OK, Apply, Cancel and Help commands. These
 * are plain stored fields: setting one raises no PropertyChanged and registers no destroyer. The
 * base release therefore leaves them in place and does not dispose them. Dispose forwards both
 * paths to the base, where only the disposing path releases the native model and the observer.
 */
namespace ZENVEVEL.Interop {
using System;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
public class DialogViewModel22 : ManagedUI.Interop.FilletToPlaneNativeViewModel, IDisposable {
	// Fields, properties and events
	private ICommand m_OKCommand;
	private ICommand m_ApplyCommand;
	private ICommand m_CancelCommand;
	private ICommand m_HelpCommand;
	protected unsafe DialogViewModel22(ISurfaceFilletToPlaneManager* manager)
		: base(manager) {
	}
	public ICommand OKCommand {
		get {
			return m_OKCommand;
		}
		set {
			m_OKCommand = value;
		}
	}
	public ICommand ApplyCommand {
		get {
			return m_ApplyCommand;
		}
		set {
			m_ApplyCommand = value;
		}
	}
	public ICommand CancelCommand {
		get {
			return m_CancelCommand;
		}
		set {
			m_CancelCommand = value;
		}
	}
	public ICommand HelpCommand {
		get {
			return m_HelpCommand;
		}
		set {
			m_HelpCommand = value;
		}
	}
	// Destructors
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
		) {
		if (disposing) {
			try {
			}
			finally {
				base.Dispose(true);
			}
		}
		else {
			try {
			}
			finally {
				base.Dispose(false);
			}
		}
	}
}
}
