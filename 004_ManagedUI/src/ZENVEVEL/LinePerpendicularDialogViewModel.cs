/// <summary>
/// Base of the perpendicular-line dialog's ViewModel; the notification and dispose pattern of
/// ObservableValueBase. It holds the host's manager, with an observer of the manager's model that
/// reports its changes here until Dispose.
/// </summary>
public class LinePerpendicularDialogViewModel : ObservableValueBase
{
    private unsafe IWireframeLinePerpendicularManager* m_pNativeModel;

    private unsafe NativeLayouts.ManagedObserver* m_pModelObserver;

    protected unsafe LinePerpendicularDialogViewModel(IWireframeLinePerpendicularManager* manager)
    {
        m_pNativeModel = manager;
        m_pModelObserver = Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty));
    }

    public unsafe IWireframeLinePerpendicularManager* RawNativeModel
    {
        get
        {
            return m_pNativeModel;
        }
    }

    /// <summary>
    /// Detaches and frees the observer; the manager itself stays the host's.
    /// </summary>
    protected override unsafe void Dispose(bool disposing)
    {
        if (disposing)
        {
            Module1.DeleteObserver(m_pModelObserver);
            m_pModelObserver = null;
            m_pNativeModel = null;
        }
        base.Dispose(disposing);
    }
}
