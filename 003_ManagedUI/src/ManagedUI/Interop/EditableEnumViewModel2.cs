/*
 * Editable enum view model that turns a string command argument into a geometry-type value. It
 * also owns an assign command whose lifetime is tied to the base class's command-destroyer chain.
 */
namespace ManagedUI.Interop
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Runtime.ExceptionServices;
  using global::System.Runtime.InteropServices;
  using global::System.Windows.Input;

  public class EditableEnumViewModel2 : EditableEnumViewModelBase2
  {
    ICommand m_AssignValueCommand;

    void DisposeManaged() {
    }

    [DisplayNameAttribute("AssignValue")]
    public ICommand AssignValueCommand {
      get {
        return m_AssignValueCommand;
      }
      private set {
        // Only non-null commands register a destroyer, and each such assignment adds another one.
        // At disposal the destroyer sets this property to null, and that null pass registers
        // nothing, so the chain does not grow during disposal.
        if ((value != null)) {
          RegisterCommandDestroyer(new Action<ICommand>(command => AssignValueCommand = command));
        }
        ICommand old_IDisposableType_Value = m_AssignValueCommand;
        if ((old_IDisposableType_Value != value)) {
          m_AssignValueCommand = value;
          RaisePropertyChanged("AssignValueCommand");
          IDisposable old_IDisposable_Value = (old_IDisposableType_Value as IDisposable);
          if ((old_IDisposable_Value != null)) {
            old_IDisposable_Value.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public override ZENVEVEL.Interop.SurfaceRuledLoftedManagerViewModel.GeometryType Value { get; set; }

    void OnAssignValueCommand(string value) {
      // Enum.Parse matches the string to a member name, so "Mesh" gives GeometryType.Mesh. An
      // unknown name throws ArgumentException, and null throws ArgumentNullException.
      Value = (ZENVEVEL.Interop.SurfaceRuledLoftedManagerViewModel.GeometryType) Enum.Parse(ZENVEVEL.Interop.SurfaceRuledLoftedManagerViewModel.GeometryType.Sheet.GetType(), value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (!disposing) {
        base.Dispose(false);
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
