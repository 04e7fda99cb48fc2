/*
 * Abstract value view model built on the geometry base. It adds an EnterKey command slot that uses
 * the base's destroyer registration, plus plain flags and a Value that is kept in this object
 * rather than in the native model.
 */
namespace ManagedUI.Interop {

public abstract class EditableValueViewModelBase5 : OffsetGeometryTypeViewModelBase, System.IDisposable {
    private System.Windows.Input.ICommand m_EnterKeyCommand;

    [System.ComponentModel.DisplayName("EnterKey")]
    public System.Windows.Input.ICommand EnterKeyCommand {
        get { return this.m_EnterKeyCommand; }
        // A non-null value registers a destroyer that later sets this property back to null; that
        // null assignment registers nothing. The new command is stored and announced before the
        // old one is disposed.
        private set {
            if (value != null) {
                this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.EnterKeyCommand = command));
            }
            System.Windows.Input.ICommand oldValue = this.m_EnterKeyCommand;
            if (oldValue != value) {
                this.m_EnterKeyCommand = value;
                this.RaisePropertyChanged("EnterKeyCommand");
                System.IDisposable disposable = oldValue as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }

    private ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType m_Value;

    protected unsafe EditableValueViewModelBase5(global::ISurfaceOffsetManager.IEditableGeometryType* value)
        : base(value) {
    }

    /// <summary>
    /// Virtual; here the value is kept only in m_Value and setting it raises no PropertyChanged.
    /// </summary>
    public virtual ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType Value {
        get { return this.m_Value; }
        set { this.m_Value = value; }
    }

    /// <summary>
    /// These flags are plain auto-properties, so setting them raises no notification.
    /// </summary>
    public bool IsEnabled { get; set; }

    public bool IsHardLocked { get; set; }

    public bool IsSoftLocked { get; set; }

    public bool HasSyntaxError { get; set; }

    public bool HasValue { get; set; }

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
