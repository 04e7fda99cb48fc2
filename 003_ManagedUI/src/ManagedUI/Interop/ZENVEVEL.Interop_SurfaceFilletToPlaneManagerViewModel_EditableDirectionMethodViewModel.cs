/*
 * Abstract direction method view model base that adds an EnterKey command, a Value of the
 * DirectionMethod enum, and lock and state flags. Value and the flags are plain stored values that
 * raise no PropertyChanged and touch no native data unless a subclass overrides them, as the enum
 * view model does for Value. Dispose forwards both paths to the base, which releases only on the
 * disposing path.
 */
namespace ManagedUI.Interop {
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
public abstract class FilletToPlaneDirectionMethodValueBase : EditableDirectionViewModelBase, IDisposable {
	// Fields, properties and events
	private ICommand m_EnterKeyCommand;
	private SurfaceFilletToPlaneManagerViewModel.DirectionMethod m_Value;
	protected unsafe FilletToPlaneDirectionMethodValueBase(ISurfaceFilletToPlaneManager.IEditableDirectionMethod* value)
		: base(value) {
	}
	[DisplayName("EnterKey")]
	public ICommand EnterKeyCommand {
		get {
			return m_EnterKeyCommand;
		}
		private set {
			if (value != null) {
				// Each non-null assignment registers a setter that the base calls with null on
				// release. The old command is disposed only after PropertyChanged has been raised
				// for the new one.
				RegisterCommandDestroyer(command => EnterKeyCommand = command);
			}
			var oldvalue = m_EnterKeyCommand;
			if (!object.ReferenceEquals(oldvalue, value)) {
				m_EnterKeyCommand = value;
				RaisePropertyChanged("EnterKeyCommand");
				(oldvalue as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public virtual SurfaceFilletToPlaneManagerViewModel.DirectionMethod Value {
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
