/*
 * Managed owner of a native block whose first pointer-sized slot holds the manager pointer. Both
 * accessors read that slot again on every call.
 */
using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class ReflowUVManagerHandle : IDisposable
{
    private unsafe NativeBlob101* pPtr;

    public unsafe ISurfaceReflowUVManager* GetModelPointer()
    {
        // The KeepAlive after the read stops finalization from releasing pPtr before the
        // dereference has finished.
        ISurfaceReflowUVManager* model = *(ISurfaceReflowUVManager**) this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public unsafe ISurfaceReflowUVManager* op_MemberSelection()
    {
        // Returns exactly what GetModelPointer returns.
        ISurfaceReflowUVManager* model = *(ISurfaceReflowUVManager**) this.pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        // Releases the held model through Module1.ResetSharedModel while this handle stays
        // reachable.
        Module1.ResetSharedModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.__dtor();
        }
        else
        {
            this.__finalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
