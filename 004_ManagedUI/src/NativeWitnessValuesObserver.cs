/*
 * Managed wrapper around a native witness-values observer pointer. It exposes the observer through
 * op_MemberSelection, resets it through Module1, and sends Dispose(true) to OnDispose and
 * finalization to OnFinalize.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeWitnessValuesObserver : IDisposable
{
    public unsafe void reset()
    {
        // KeepAlive stops the wrapper from being finalized while pPtr is being passed to native
        // code.
        Module1.ResetNativeWitnessValuesObserver(pPtr);
        GC.KeepAlive(this);
    }

    private unsafe global::NativeInterop.NativeRecord049* pPtr;

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe global::ManagedUI.Interop.NativeBlockSmall25* op_MemberSelection()
    {
        // Dereferences pPtr once, reading the pointer stored at its start, and returns it as the
        // observer block.
        var returnValue = *(global::ManagedUI.Interop.NativeBlockSmall25**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// SuppressFinalize stops the finalizer path from calling OnFinalize after OnDispose has
    /// already run.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
