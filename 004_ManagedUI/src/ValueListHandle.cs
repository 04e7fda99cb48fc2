/*
 * Owns a pointer to a native record that can be reset through Module1, and releases it on a
 * managed path when disposed and on a native path when finalized.
 */
using System;
using System.Runtime.ExceptionServices;

unsafe public sealed partial class ValueListHandle : IDisposable
{
    private NativeInterop.NativeRecord111* pPtr;

    public void reset()
    {
        Module1.ResetValueListHandle(pPtr);
        // Prevents finalization from releasing pPtr before the reset call has returned.
        GC.KeepAlive(this);
    }

    ~ValueListHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseValueListManaged();
        }
        else
        {
            ReleaseValueListNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
