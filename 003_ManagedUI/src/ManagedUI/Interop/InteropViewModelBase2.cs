/*
 * Concrete value view model whose Value reads and writes the native value under RawNativeModel,
 * converting the enum to and from int. Its AssignValue command, created in the constructor, parses
 * a string into that enum and assigns the result through Value.
 */
namespace ManagedUI.Interop {

public class InteropViewModelBase2 : EditableValueViewModelBase5 {
    private System.Windows.Input.ICommand m_AssignValueCommand;

    /// <summary>
    /// Reads and sets the host's value; AssignValue sets it by name.
    /// </summary>
    public unsafe InteropViewModelBase2(global::ISurfaceOffsetManager.IEditableGeometryType* value)
        : base(value) {
        // Assigned through the private setter so that the command is registered to be released
        // with null when the view model is disposed.
        this.AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
    }

    [System.ComponentModel.DisplayName("AssignValue")]
    public System.Windows.Input.ICommand AssignValueCommand {
        get { return this.m_AssignValueCommand; }
        private set {
            if (value != null) {
                this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.AssignValueCommand = command));
            }
            System.Windows.Input.ICommand oldValue = this.m_AssignValueCommand;
            if (oldValue != value) {
                this.m_AssignValueCommand = value;
                this.RaisePropertyChanged("AssignValueCommand");
                System.IDisposable disposable = oldValue as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Overrides Value with the host's value, so the base m_Value field is not used through this
    /// type.
    /// </summary>
    public override unsafe ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType Value {
        // Nothing is cached: each read calls GetValue. The setter raises no notification itself;
        // the observer registered in the base constructor is the shown path for change
        // notifications.
        get { return (ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType)this.RawNativeModel->Value.GetValue(); }
        set { this.RawNativeModel->Value.SetValue((int)value); }
    }

    private void OnAssignValueCommand(string value) {
        // Enum.Parse is case-sensitive and throws on null or on an unknown name. A numeric string
        // such as "1" yields the value 1 even if no member has that value, and that value then
        // goes to SetValue(1).
        this.Value = (ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType)System.Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType), value);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            base.Dispose(true);
        }
        else {
            base.Dispose(false);
        }
    }
}
}
