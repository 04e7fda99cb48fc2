/*
 * Wraps one native editable geometry-type value as a bindable view model. Its Value reads and
 * writes the native enum as an int. An AssignValue command, created in the constructor, parses a
 * string into that value. Because the command property registers itself with the base class's
 * command destroyer, releasing the base resources sets the command back to null and disposes it.
 */
using CNCSoftware.MVVM;
using ZENVEVEL.Interop;
using System;
using CNCSoftware.MVVM.Commands;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop {
public class EditableGeometryValueViewModel : PolygonGeometryTypeValueBase {
  private ICommand m_AssignValueCommand;

  public unsafe EditableGeometryValueViewModel(IWireframePolygonManager.IEditableGeometryType* value)
    : base(value) {
    this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
  }

  [DisplayName("AssignValue")]
  public ICommand AssignValueCommand {
    get {
      return this.m_AssignValueCommand;
    }
    private set {
      // Each non-null assignment adds another setter to the destroyer chain. When that chain is
      // called with null, the first call clears and disposes the command, and any later calls find
      // the field already null and do nothing.
      if (value != null)
        this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AssignValueCommand = command));
      ICommand mAssignValueCommand = this.m_AssignValueCommand;
      if (mAssignValueCommand != value) {
        this.m_AssignValueCommand = value;
        this.RaisePropertyChanged(nameof (AssignValueCommand));
        // The old command is disposed only after the new one is stored and PropertyChanged has
        // been raised for it.
        if (mAssignValueCommand is IDisposable)
          ((IDisposable) mAssignValueCommand).Dispose();
      }
      GC.KeepAlive(this);
    }
  }

  public override unsafe WireframePolygonManagerViewModel.GeometryType Value {
    get {
      // No managed copy is kept: every read goes to the native value, and the base's m_Value field
      // is bypassed.
      return (WireframePolygonManagerViewModel.GeometryType) this.RawNativeModel->Value.GetValue();
    }
    set {
      this.RawNativeModel->Value.SetValue((int) value);
    }
  }

  private void OnAssignValueCommand(string value) {
    // Enum.Parse matches member names, so "Sheet" becomes GeometryType.Sheet and SetValue(1)
    // reaches the native value. An unknown name throws ArgumentException and null throws
    // ArgumentNullException, and in both cases nothing is written.
    this.Value = (WireframePolygonManagerViewModel.GeometryType) Enum.Parse(typeof (WireframePolygonManagerViewModel.GeometryType), value);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      try {
        ;
      } finally {
        base.Dispose(true);
      }
    } else
      base.Dispose(false);
  }
}
}
