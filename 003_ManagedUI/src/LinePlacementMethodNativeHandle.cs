/*
 * Holds a pointer to a native record whose first field points at an editable line placement
 * method, returns that method pointer, clears it through Module1, and routes disposal to one of
 * two release paths depending on the flag.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class LinePlacementMethodNativeHandle
    : IDisposable
{
    private unsafe NativeLayouts.NativeRecord22* pPtr;

    public unsafe IWireframeLineParallelManager.IEditableLinePlacementMethod* GetLinePlacementMethodPointer()
    {
        // The method pointer is the first pointer-sized field of the record.
        var ret = *(IWireframeLineParallelManager.IEditableLinePlacementMethod**)pPtr;
        // The handle must stay reachable until the pointer has been read, or finalization could
        // release the record first.
        GC.KeepAlive(this);
        return ret;
    }

    public unsafe IWireframeLineParallelManager.IEditableLinePlacementMethod* op_MemberSelection()
    {
        var ret = *(IWireframeLineParallelManager.IEditableLinePlacementMethod**)pPtr;
        GC.KeepAlive(this);
        return ret;
    }

    public unsafe void reset()
    {
        Module1.ResetLinePlacementMethodPointer(pPtr);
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
