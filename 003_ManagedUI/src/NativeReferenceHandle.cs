/*
 * Owns a native pointer in pPtr. reset hands it and a new target to Module1.ResetReference.
 * Disposal releases it through DestroyReference when disposing, or FinalizeReference otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public unsafe sealed partial class NativeReferenceHandle : IDisposable
{
    private NativeLayouts.Block16Part61* pPtr;
    
    public void reset(ManagedUI.Interop.OpaqueBlock133* @ptr)
    {
        Module1.ResetReference(pPtr, @ptr);
        GC.KeepAlive(this);
    }



    [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyReference();
            return;
        }
        FinalizeReference();
    }

    public void Dispose()
    {
        // Suppressing finalization after the disposing path keeps the FinalizeReference branch
        // from running later.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
