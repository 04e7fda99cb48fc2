/*
 * Wraps two native pointer blocks so managed code can reach the surface manager interface and its
 * editable normal tangency interface. Each handle reads its interface pointer from the start of
 * its block, and op_MemberSelection returns the same value as the getter. Each handle resets its
 * block through a native helper. Each releases the block by one of two paths, chosen by whether
 * Dispose or finalization triggered it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeModelHandle7 : IDisposable
{
    private unsafe NativeSpanTundra* pPtr;

    public unsafe ISurfacePowerSurfaceManager* GetModelPointer()
    {
        // The first pointer-sized slot of the block holds the interface pointer, so this
        // dereferences pPtr instead of returning pPtr itself.
        return *(ISurfacePowerSurfaceManager**)pPtr;
    }

    [SpecialName]
    public unsafe ISurfacePowerSurfaceManager* op_MemberSelection()
    {
        return GetModelPointer();
    }

    public unsafe void reset()
    {
        Module1.ResetNativeModelHandle7(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1 /*System.Boolean*/)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
            return;
        }
        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
public sealed partial class EditableTangencyHandle : IDisposable
{
    private unsafe NativeSpanSable* pPtr;

    public unsafe ISurfacePowerSurfaceManager.IEditableNormalTangency* GetEditableNormalTangency()
    {
        // Same layout as the model handle: the interface pointer is read from the first slot of
        // the block.
        return *(ISurfacePowerSurfaceManager.IEditableNormalTangency**)pPtr;
    }

    [SpecialName]
    public unsafe ISurfacePowerSurfaceManager.IEditableNormalTangency* op_MemberSelection()
    {
        return GetEditableNormalTangency();
    }

    public unsafe void reset()
    {
        Module1.ResetEditableTangencyHandle(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1 /*System.Boolean*/)] bool disposing)
    {
        // Explicit disposal takes the dispose release path and returns early, so only one path
        // runs per call.
        if (disposing)
        {
            ReleaseOnDispose();
            return;
        }
        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
