/*
 * Abstract base for editable enum parameters. It keeps a geometry-type value, an enter-key command
 * and a set of state flags marshalled as one byte each. It relies on ValidatableViewModel for
 * change notification and for releasing registered commands, and both Dispose branches simply
 * forward to that base.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using global::System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Windows.Input;
  using ZENVEVEL.Interop;

  public abstract class EditableEnumViewModelBase2 : ValidatableViewModel, IDisposable
  {
    ICommand m_EnterKeyCommand;
    ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.GeometryType m_GeometryType;

    void DisposeManaged() {
    }

    void DisposeUnmanaged() {
    }

    [DisplayNameAttribute("EnterKey")]
    public ICommand EnterKeyCommand {
      get {
        return m_EnterKeyCommand;
      }
      private set {
        // Each non-null assignment adds one more destroyer to the chain, so assigning twice
        // registers two. At disposal each destroyer runs with null, which stores null and disposes
        // the command held at that time.
        if ((value != null)) {
          RegisterCommandDestroyer(new Action<ICommand>(command => EnterKeyCommand = command));
        }
        ICommand old_IDisposableType_Value = m_EnterKeyCommand;
        if ((old_IDisposableType_Value != value)) {
          m_EnterKeyCommand = value;
          RaisePropertyChanged("EnterKeyCommand");
          // The old command is disposed only after the new one is stored and announced, and only
          // if it implements IDisposable.
          IDisposable old_IDisposable_Value = (old_IDisposableType_Value as IDisposable);
          if ((old_IDisposable_Value != null)) {
            old_IDisposable_Value.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// A plain stored value: setting it raises no PropertyChanged, so bound views are not told
    /// about changes.
    /// </summary>
    public virtual ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.GeometryType Value {
      get {
        return m_GeometryType;
      }
      set {
        m_GeometryType = value;
      }
    }

    /// <summary>
    /// Auto-properties marshalled as one-byte booleans for native interop. Like Value, they raise
    /// no change notification.
    /// </summary>
    public bool IsEnabled {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get;
      [param: MarshalAsAttribute(UnmanagedType.U1)]
      set;
    }

    public bool IsHardLocked {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get;
      [param: MarshalAsAttribute(UnmanagedType.U1)]
      set;
    }

    public bool IsSoftLocked {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get;
      [param: MarshalAsAttribute(UnmanagedType.U1)]
      set;
    }

    public bool HasSyntaxError {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get;
      [param: MarshalAsAttribute(UnmanagedType.U1)]
      set;
    }

    public bool HasValue {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get;
      [param: MarshalAsAttribute(UnmanagedType.U1)]
      set;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (!disposing) {
        try {
        }
        finally {
          base.Dispose(false);
        }
      }
      else {
        try {
        }
        finally {
          base.Dispose(true);
        }
      }
    }
  }
}
