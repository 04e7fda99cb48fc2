using System;
using NativeInterop;


public sealed partial class ModelObserverHandle11 : IDisposable
{
    private unsafe Blob16D* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
