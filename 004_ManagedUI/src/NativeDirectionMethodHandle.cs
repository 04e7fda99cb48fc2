/*
 * Holds a pointer to a native block whose first field is an IEditableDirectionMethod pointer.
 * GetDirectionMethod and op_MemberSelection both return that field, and reset passes the block to
 * Module1.ResetDirectionMethod. Dispose branches between OnDispose and OnFinalize.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeDirectionMethodHandle : IDisposable
{
    private NativeInterop.NativeChunkYarrow* pPtr;

    // Public
    #region Public

    public IWireframeLineParallelManager.IEditableDirectionMethod* GetDirectionMethod()
    {
        // Treats pPtr as a pointer to a pointer and returns the IEditableDirectionMethod pointer
        // stored there.
        var get = *(IWireframeLineParallelManager.IEditableDirectionMethod**)pPtr;
        GC.KeepAlive(this);
        return get;
    }

    [SpecialName()]
    public IWireframeLineParallelManager.IEditableDirectionMethod* op_MemberSelection()
    {
        // Performs the same read as GetDirectionMethod, under the name used for member-access
        // style calls.
        var op_MemberSelection = *(IWireframeLineParallelManager.IEditableDirectionMethod**)pPtr;
        GC.KeepAlive(this);
        return op_MemberSelection;
    }

    public void reset()
    {
        Module1.ResetDirectionMethod(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
