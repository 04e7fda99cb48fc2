using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native block that points to a host object; the host owns the object, so disposal only
/// frees the block.
/// </summary>
public sealed partial class EndpointConditionModel : IDisposable
{
    private unsafe NativeInterop.NativeCell* pPtr;

    public unsafe IWireframeSplineEndpointCondition* @get()
    {
        IWireframeSplineEndpointCondition* result = *(IWireframeSplineEndpointCondition**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [HandleProcessCorruptedStateExceptions]
    private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths release the same native block; it holds nothing managed.
        Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~EndpointConditionModel()
    {
        Dispose(false);
    }
}
