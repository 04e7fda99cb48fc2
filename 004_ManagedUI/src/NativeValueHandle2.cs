/*
 * Owns a native block pointer that can be reset through Module1.ResetValueHandle or disposed. It
 * serves as the model observer handle of ValidatedNativeViewModelBase.
 */
using global::System;
using global::System.Runtime;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

public sealed partial class NativeValueHandle2 : IDisposable
{
    private unsafe NativeInterop.NativeBlock0292* pPtr;
    
    public unsafe void reset()
    {
        try
        {
            Module1.ResetValueHandle(this.pPtr);
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Valid0)
    {
        // With true it calls DestroyPointer; with false, the finalization path, it calls
        // FinalizePointer.
        if (Valid0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }
    
    public void Dispose()
    {
        // Runs the explicit path and then suppresses finalization.
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
