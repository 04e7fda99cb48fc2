/// <summary>
/// Base of the geometry-type editor built on it; the notification and dispose pattern of
/// ObservableValueBase. The value is the host's: a change the host makes is raised as
/// PropertyChanged of Value through an observer of it until Dispose.
/// </summary>
public abstract class ViewModelRoot : ObservableValueBase
{
    /// <summary>
    /// The host's enum value that Value reads and sets; it belongs to the host's manager.
    /// </summary>
    protected unsafe IEditableEnum* m_pValue;

    private unsafe NativeLayouts.ManagedObserver* m_pObserver;

    protected unsafe ViewModelRoot(IEditableEnum* value)
    {
        m_pValue = value;
        m_pObserver = Module1.ObserveModel(&value->Model, () => RaisePropertyChanged("Value"));
    }

    /// <summary>
    /// The geometry type the derived editor shows and edits.
    /// </summary>
    public abstract ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType Value { get; set; }

    protected override unsafe void Dispose(bool disposing)
    {
        if (disposing)
        {
            Module1.DeleteObserver(m_pObserver);
            m_pObserver = null;
        }
        base.Dispose(disposing);
    }
}
