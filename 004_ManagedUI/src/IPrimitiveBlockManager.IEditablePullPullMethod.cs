using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class PushPullStateHandle : IDisposable
{
    private unsafe NativeBlock003* pPtr;

    public unsafe void reset()
    {
        Module1.ResetPushPullState(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// A true A_0 destroys the pointer. A false A_0 takes the finalize path instead.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Runs only after Dispose(true) returns without throwing.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
