/*
 * Managed wrapper around a native pointer to an editable witness-visible model. GetPointer and
 * op_MemberSelection both read the interface pointer stored at pPtr, and reset hands pPtr to
 * Module1. Disposal goes to OnDispose when disposing is true and to OnFinalize when it is false.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeWitnessVisibleHandle : IDisposable
{
    public unsafe void reset()
    {
        Module1.ResetNativeWitnessVisibleHandle(pPtr);
        GC.KeepAlive(this);
    }

    private unsafe global::NativeInterop.OpaqueBlock54* pPtr;

    public unsafe global::IDraftingSmartDimensionsManager.IEditableWitnessVisible* GetPointer()
    {
        // Reads the pointer stored at the start of pPtr. GC.KeepAlive keeps the wrapper alive
        // until the read completes.
        var returnValue = *(global::IDraftingSmartDimensionsManager.IEditableWitnessVisible**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe global::IDraftingSmartDimensionsManager.IEditableWitnessVisible* op_MemberSelection()
    {
        // Gives the same result as GetPointer.
        var returnValue = *(global::IDraftingSmartDimensionsManager.IEditableWitnessVisible**)pPtr;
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
    /// Suppressing finalization after Dispose(true) prevents OnFinalize from also running later.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
