/*
 * Keeps the fillet-entities manager pointer for NativeEntityViewModel: RawNativeModel reads it
 * through GetNativeModel, ReleaseModel calls reset, and Dispose chooses ReleaseOnDispose or
 * ReleaseOnFinalize from its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeModelHandle10 : IDisposable
{
    private unsafe NativeRecord11* pPtr;

    public unsafe IWireframeFilletEntitiesManager* GetNativeModel()
    {
        // The record's first pointer-sized slot holds the manager pointer, so the record is read
        // through a double pointer; op_MemberSelection below returns the same value.
        IWireframeFilletEntitiesManager* managerPtr = *(IWireframeFilletEntitiesManager**) this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    [SpecialName]
    public unsafe IWireframeFilletEntitiesManager* op_MemberSelection()
    {
        IWireframeFilletEntitiesManager* managerPtr = *(IWireframeFilletEntitiesManager**) this.pPtr;
        GC.KeepAlive(this);
        return managerPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeModelHandle10(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
