/*
 * Concrete dialog view model over the surface offset manager. The protected constructor passes the
 * manager pointer to the base, which holds it in its handle, and the class adds four settable
 * command slots for OK, Apply, Cancel and Help.
 */
namespace ZENVEVEL.Interop {

public class SurfaceOffsetDialogViewModel : ManagedUI.Interop.SurfaceOffsetViewModelBase, System.IDisposable {
    protected unsafe SurfaceOffsetDialogViewModel(global::ISurfaceOffsetManager* manager)
        : base(manager) {
    }

    private System.Windows.Input.ICommand m_OKCommand;

    /// <summary>
    /// These four command properties are plain fields: setting one raises no PropertyChanged and
    /// registers no destroyer, and this class never disposes the commands.
    /// </summary>
    public System.Windows.Input.ICommand OKCommand {
        get { return this.m_OKCommand; }
        set { this.m_OKCommand = value; }
    }

    private System.Windows.Input.ICommand m_ApplyCommand;

    public System.Windows.Input.ICommand ApplyCommand {
        get { return this.m_ApplyCommand; }
        set { this.m_ApplyCommand = value; }
    }

    private System.Windows.Input.ICommand m_CancelCommand;

    public System.Windows.Input.ICommand CancelCommand {
        get { return this.m_CancelCommand; }
        set { this.m_CancelCommand = value; }
    }

    private System.Windows.Input.ICommand m_HelpCommand;

    public System.Windows.Input.ICommand HelpCommand {
        get { return this.m_HelpCommand; }
        set { this.m_HelpCommand = value; }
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
