/*
 * Dialog view model for surface net management. It exposes SetMode and RechainAll command slots
 * and a child GeometryTypeAs view model. Each of these has a private setter that registers a
 * teardown setter on a non-null assignment and disposes the value it replaces. OnSetModeCommand
 * parses a string into a SelectionMode and assigns it to Mode. Dispose marks the instance as
 * disposed and then always reaches the base Dispose.
 */
namespace ZENVEVEL.Interop {

public partial class SurfaceNetManagerViewModel : NativeDialogViewModel {
    private bool m_IsDisposed;

    private System.Windows.Input.ICommand m_SetModeCommand;

    [System.ComponentModel.DisplayName("SetMode")]
    public System.Windows.Input.ICommand SetModeCommand {
        get { return this.m_SetModeCommand; }
        private set {
            // A non-null command registers a destroyer that later sets this property to null; that
            // null assignment registers nothing and disposes this command if it is IDisposable.
            if (value != null) {
                this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.SetModeCommand = command));
            }
            System.Windows.Input.ICommand oldValue = this.m_SetModeCommand;
            // The comparison is by reference: assigning the same command again raises and disposes
            // nothing, although its destroyer is still registered a second time.
            if (oldValue != value) {
                this.m_SetModeCommand = value;
                this.RaisePropertyChanged("SetModeCommand");
                System.IDisposable disposable = oldValue as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }

    private System.Windows.Input.ICommand m_RechainAllCommand;

    [System.ComponentModel.DisplayName("RechainAll")]
    public System.Windows.Input.ICommand RechainAllCommand {
        get { return this.m_RechainAllCommand; }
        private set {
            if (value != null) {
                this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.RechainAllCommand = command));
            }
            System.Windows.Input.ICommand oldValue = this.m_RechainAllCommand;
            if (oldValue != value) {
                this.m_RechainAllCommand = value;
                this.RaisePropertyChanged("RechainAllCommand");
                System.IDisposable disposable = oldValue as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }

    private SurfaceNetManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;

    public SurfaceNetManagerViewModel.EditableGeometryTypeViewModel GeometryTypeAs {
        get { return this.m_GeometryTypeAs; }
        private set {
            // Child view models are registered through RegisterPropertyDestroyer rather than
            // through the command delegate.
            if (value != null) {
                this.RegisterPropertyDestroyer(new System.Action<SurfaceNetManagerViewModel.EditableGeometryTypeViewModel>(viewModel => this.GeometryTypeAs = viewModel));
            }
            SurfaceNetManagerViewModel.EditableGeometryTypeViewModel oldValue = this.m_GeometryTypeAs;
            if (oldValue != value) {
                this.m_GeometryTypeAs = value;
                this.RaisePropertyChanged("GeometryTypeAs");
                // The replaced child is disposed only after the new one has been stored and
                // announced, so bindings already point at the new child.
                if (oldValue != null) {
                    oldValue.Dispose();
                }
            }
        }
    }

    private void OnSetModeCommand(string value) {
        // Enum.Parse is case-sensitive: "Across" yields Across (1), "2" yields Average, and null
        // or an unknown name throws before Mode is assigned.
        this.Mode = (SelectionMode)System.Enum.Parse(typeof(SelectionMode), value);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            // The base teardown sits in finally, so it runs even if the derived step throws.
            try {
                if (!this.m_IsDisposed) {
                    this.m_IsDisposed = true;
                }
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            base.Dispose(false);
        }
    }

    /// <summary>
    /// Nested child view model type; its Dispose marks itself as disposed and then always forwards
    /// to the base.
    /// </summary>
    public class EditableGeometryTypeViewModel : ManagedUI.Interop.AssignableGeometryValueViewModel {
        private bool m_IsDisposed;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// The explicit values keep each member's number fixed even if members are reordered.
    /// </summary>
    public enum GeometryType {
        Surface = 0,
        Sheet = 1,
        Mesh = 2
    }

    public enum SelectionMode {
        Along = 0,
        Across = 1,
        Average = 2
    }
}
}
