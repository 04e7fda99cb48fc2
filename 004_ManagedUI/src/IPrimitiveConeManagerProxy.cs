/// <summary>
/// ManagedUI's proxy over the host's IPrimitiveConeManager, as the native side hands it on: it
/// begins with the manager's pointer cell, so it can be read in place as the handle block that
/// holds it.
/// </summary>
public unsafe struct IPrimitiveConeManagerProxy
{
    public IPrimitiveConeManager* Manager;
}
