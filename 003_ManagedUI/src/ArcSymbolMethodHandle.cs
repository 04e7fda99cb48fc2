/*
 * Wraps a native block whose first pointer-sized slot holds an editable arc symbol method model.
 * It gives managed code that model pointer, a reset through Module1, and release through Dispose.
 * Every native access is followed by GC.KeepAlive(this), so the handle stays reachable and cannot
 * be finalized while the call is using pPtr.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ArcSymbolMethodHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob017* pPtr;

    public unsafe IDraftingSmartDimensionsManager.IEditableArcSymbolMethod* GetArcNativeModel()
    {
        // Reads pPtr as a pointer to a pointer, so the model interface pointer is taken from the
        // start of the block on every call.
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableArcSymbolMethod**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    [SpecialName]
    public unsafe IDraftingSmartDimensionsManager.IEditableArcSymbolMethod* op_MemberSelection()
    {
        // Same read as GetArcNativeModel, so both return the same pointer.
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableArcSymbolMethod**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    public unsafe void reset()
    {
        Module1.ResetArcSymbolMethodModel(pPtr);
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
        // After Dispose(true) has run DestroyNative, this stops the finalizer path from later
        // calling FinalizeNative on the same block.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
