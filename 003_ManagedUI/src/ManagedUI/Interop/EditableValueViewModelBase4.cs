/*
 * Base class for geometry-type editor view models. It keeps a managed Value that subclasses may
 * override to point elsewhere, five state flags, and an EnterKey command slot. That slot's setter
 * follows the same pattern as the other command properties: register a destroyer, swap the field,
 * then dispose the old command. Ownership of the native value and all real disposal work are
 * inherited from EditableViewModelBase5.
 */
using CNCSoftware.MVVM;
using ZENVEVEL.Interop;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop {
public abstract class PolygonGeometryTypeValueBase : EditableViewModelBase5, IDisposable {
  private ICommand m_EnterKeyCommand;
  private WireframePolygonManagerViewModel.GeometryType m_Value;

  protected unsafe PolygonGeometryTypeValueBase(IWireframePolygonManager.IEditableGeometryType* value)
    : base(value) {
  }

  [DisplayName("EnterKey")]
  public ICommand EnterKeyCommand {
    get {
      return this.m_EnterKeyCommand;
    }
    private set {
      // Registering the setter lets the base release path call it with null, which clears the
      // field and disposes the command.
      if (value != null)
        this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnterKeyCommand = command));
      ICommand mEnterKeyCommand = this.m_EnterKeyCommand;
      if (mEnterKeyCommand != value) {
        this.m_EnterKeyCommand = value;
        this.RaisePropertyChanged(nameof (EnterKeyCommand));
        // Only a replaced command that implements IDisposable is disposed. Assigning the same
        // instance again changes nothing and raises no event.
        if (mEnterKeyCommand is IDisposable)
          ((IDisposable) mEnterKeyCommand).Dispose();
      }
      GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// The getter and setter only touch m_Value and raise no change notification.
  /// EditableGeometryValueViewModel overrides both to go straight to the native value.
  /// </summary>
  public virtual WireframePolygonManagerViewModel.GeometryType Value {
    get {
      return this.m_Value;
    }
    set {
      this.m_Value = value;
    }
  }

  public bool IsEnabled {
    // Each flag is a plain auto-property that crosses as a one-byte boolean because of the U1
    // marshalling. None of these setters raises PropertyChanged.
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  public bool IsHardLocked {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  public bool IsSoftLocked {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  public bool HasSyntaxError {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  public bool HasValue {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    // Both branches only forward the flag to the base, which releases resources solely when
    // disposing is true.
    if (disposing) {
      try {
        ;
      } finally {
        base.Dispose(true);
      }
    } else {
      try {
        ;
      } finally {
        base.Dispose(false);
      }
    }
  }
}
}
