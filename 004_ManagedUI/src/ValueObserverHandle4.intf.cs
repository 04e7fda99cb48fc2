using System;
using System.Runtime.ExceptionServices;

public sealed partial class ValueObserverHandle4 : IDisposable
{
    private unsafe NativeInterop.NativeBlock0583* pPtr;

	/// <summary>
	/// Hands the held pointer to Module1.ResetValueObserverHandle4 for release; the handle must not be used for the
	/// observer afterwards.
	/// </summary>
	public unsafe void reset()
    {
        Module1.ResetValueObserverHandle4(pPtr);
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
