/*
 * Wraps a native block whose first pointer-sized slot holds an editable HVP mode model. It exposes
 * that pointer through GetHvpNativeModel and op_MemberSelection, resets it through Module1, and
 * releases it through Dispose. GC.KeepAlive(this) after each native call keeps the handle from
 * being finalized while pPtr is in use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class HvpModeHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob019* pPtr;

    public unsafe IDraftingSmartDimensionsManager.IEditableHvpMode* GetHvpNativeModel()
    {
        // The block is read as a pointer to a pointer; its first slot is the model interface
        // pointer.
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableHvpMode**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    [SpecialName]
    public unsafe IDraftingSmartDimensionsManager.IEditableHvpMode* op_MemberSelection()
    {
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableHvpMode**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    public unsafe void reset()
    {
        Module1.ResetHvpModeModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Because DestroyNative has already run, suppressing finalization prevents a second
        // release through FinalizeNative.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
