/*
 * Direction method view model whose Value reads and writes the host's native integer directly,
 * replacing the field-backed Value of its base. Its AssignValue command parses a string into the
 * enum and assigns it. The command is registered so that it is cleared when the view model
 * releases its native model.
 */
namespace ManagedUI.Interop {
using System;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
public class EditableEnumBaseViewModel : FilletToPlaneDirectionMethodValueBase {
	// Fields, properties and events
	private ICommand m_AssignValueCommand;
	protected unsafe EditableEnumBaseViewModel(ISurfaceFilletToPlaneManager.IEditableDirectionMethod* value)
		: base(value) {
		AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
	}
	[DisplayName("AssignValue")]
	public ICommand AssignValueCommand {
		get {
			return m_AssignValueCommand;
		}
		private set {
			// Registering only non-null commands stops the null assignment made during release
			// from registering again.
			if (value != null) {
				RegisterCommandDestroyer(command => AssignValueCommand = command);
			}
			var oldvalue = m_AssignValueCommand;
			if (!object.ReferenceEquals(oldvalue, value)) {
				m_AssignValueCommand = value;
				RaisePropertyChanged("AssignValueCommand");
				(oldvalue as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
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
			base.Dispose(false);
		}
	}
	// Implement public virtual functions; the value is read and set on the host's value
	public override unsafe SurfaceFilletToPlaneManagerViewModel.DirectionMethod Value {
		get {
			// The native int is cast unchecked to the enum, so a value with no named member comes
			// through unchanged.
			return (SurfaceFilletToPlaneManagerViewModel.DirectionMethod)RawNativeModel->Value.GetValue();
		}
		set {
			RawNativeModel->Value.SetValue((int)value);
		}
	}
	// Implement private functions
	private void OnAssignValueCommand(string value) {
		// Enum.Parse takes the enum type from one of its members. A name such as "Defined" maps to
		// that member, the match is case-sensitive, and an undefined name throws
		// ArgumentException.
		Value = (SurfaceFilletToPlaneManagerViewModel.DirectionMethod)Enum.Parse((SurfaceFilletToPlaneManagerViewModel.DirectionMethod.Defined).GetType(), value);
		GC.KeepAlive(this);
	}
}
}
