namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the ViewModels built on it; the notification and dispose pattern of
    /// ObservableValueBase.
    /// </summary>
    public abstract class PropertyViewModelBase : global::ObservableValueBase
    {
    }
}
