/*
 * Holds a pointer to a native record whose first field points at an editable direction method,
 * hands that method pointer out, clears it through Module1, and sends disposal down one of two
 * release paths chosen by the flag.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class DirectionMethodNativeHandle
    : IDisposable
{
    private unsafe NativeLayouts.NativeRecord21* pPtr;

    public unsafe IWireframeLineParallelManager.IEditableDirectionMethod* GetDirectionMethodPointer()
    {
        // The record's first pointer-sized field is read as the method pointer.
        var ret = *(IWireframeLineParallelManager.IEditableDirectionMethod**)pPtr;
        // Keeps the handle reachable until the read is done, so it cannot be finalized and
        // released during the read.
        GC.KeepAlive(this);
        return ret;
    }

    public unsafe IWireframeLineParallelManager.IEditableDirectionMethod* op_MemberSelection()
    {
        var ret = *(IWireframeLineParallelManager.IEditableDirectionMethod**)pPtr;
        GC.KeepAlive(this);
        return ret;
    }

    public unsafe void reset()
    {
        Module1.ResetDirectionMethodPointer(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(
        [MarshalAs(UnmanagedType.U1)]bool disposing
        )
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
}
