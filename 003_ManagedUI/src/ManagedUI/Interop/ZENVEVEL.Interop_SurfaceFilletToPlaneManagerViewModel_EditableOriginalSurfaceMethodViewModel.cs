/*
 * Abstract original surface method view model base with an EnterKey command, a field-backed Value
 * of the OriginalSurfaceMethod enum, and lock and state flags. None of these raise PropertyChanged
 * or reach native data on their own. Only EnterKeyCommand takes part in release, through the
 * command setter it registers with the base. Dispose forwards both paths to the base, which clears
 * commands, resets the native handle and disposes the observer only on the disposing path.
 */
namespace ManagedUI.Interop {
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
public abstract class EditableValueBaseViewModel : OriginalSurfaceViewModelBase2, IDisposable {
	// Fields, properties and events
	private ICommand m_EnterKeyCommand;
	private SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod m_Value;
	protected unsafe EditableValueBaseViewModel(ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* value)
		: base(value) {
	}
	[DisplayName("EnterKey")]
	public ICommand EnterKeyCommand {
		get {
			return m_EnterKeyCommand;
		}
		private set {
			if (value != null) {
				RegisterCommandDestroyer(command => EnterKeyCommand = command);
			}
			var oldvalue = m_EnterKeyCommand;
			// Reference comparison means reassigning the same command neither raises
			// PropertyChanged nor disposes it. A different command replaces the old one, which is
			// then disposed if it is IDisposable.
			if (!object.ReferenceEquals(oldvalue, value)) {
				m_EnterKeyCommand = value;
				RaisePropertyChanged("EnterKeyCommand");
				(oldvalue as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public virtual SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod Value {
		get {
			return m_Value;
		}
		set {
			m_Value = value;
		}
	}
	public bool IsEnabled {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}
	public bool IsHardLocked {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}
	public bool IsSoftLocked {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}
	public bool HasSyntaxError {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}
	public bool HasValue {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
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
