/*
 * Wraps a native block whose first pointer-sized slot holds an editable text orientation model. It
 * gives that pointer to managed code, resets it through Module1, and releases it through Dispose.
 * GC.KeepAlive(this) after each native call keeps the handle alive until the call has finished
 * with pPtr.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class TextOrientationHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob025* pPtr;

    public unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation* GetTextNativeModel()
    {
        // pPtr is read as a pointer to a pointer, so the model interface pointer comes from the
        // start of the block.
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableTextOrientation**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    [SpecialName]
    public unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation* op_MemberSelection()
    {
        var returnObject = *((IDraftingSmartDimensionsManager.IEditableTextOrientation**)pPtr);
        GC.KeepAlive(this);
        return returnObject;
    }

    public unsafe void reset()
    {
        Module1.ResetTextOrientationModel(pPtr);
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
        // With DestroyNative already run, suppressing finalization keeps FinalizeNative from
        // running on the same block.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
