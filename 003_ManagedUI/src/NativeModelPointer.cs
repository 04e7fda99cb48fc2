/*
 * Wraps one native record whose first eight bytes hold a manager pointer: GetModel and
 * op_MemberSelection both read that slot, reset hands the record to Module1, and Dispose chooses
 * _Dispose or _DisposeFinal by the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CurveSliceManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord7* pPtr;

    public unsafe IWireframeCurveSliceManager* GetModel()
    {
        // Reads the record at offset zero as a 64-bit value and casts it back to the manager
        // pointer type.
        var result = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeCurveSliceManager*)result;
    }//GetModel

    public unsafe IWireframeCurveSliceManager* op_MemberSelection()
    {
        var result = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeCurveSliceManager*)result;
    }//op_MemberSelection

    public unsafe void reset()
    {
        Module1.WireframeCurveSliceManager_reset(pPtr);
        GC.KeepAlive(this);
    }//reset

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            _Dispose();
            return;
        }
        _DisposeFinal();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
