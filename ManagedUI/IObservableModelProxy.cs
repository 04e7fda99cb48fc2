/// <summary>
/// ManagedUI's proxy over a host observable model, as a native collection hands its items to the
/// ProxyWrapping delegates.
/// </summary>
public unsafe struct IObservableModelProxy
{
    public IObservableModel* Model;
}
