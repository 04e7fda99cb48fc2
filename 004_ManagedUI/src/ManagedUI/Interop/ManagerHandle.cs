/// <summary>
/// Base of the ViewModels built on it; the notification and dispose pattern of ObservableValueBase.
/// </summary>
public abstract class ManagerHandle : ObservableValueBase
{
}
