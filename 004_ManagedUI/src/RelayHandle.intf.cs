using System;
using System.Runtime.ExceptionServices;

public sealed partial class RelayHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock0593* pPtr;

	/// <summary>
	/// Hands the held pointer to Module1.ResetRelayHandle for release; the handle must not be used for the
	/// relay afterwards.
	/// </summary>
	public unsafe void reset()
    {
        Module1.ResetRelayHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Explicit disposal and finalization take different native release paths.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
