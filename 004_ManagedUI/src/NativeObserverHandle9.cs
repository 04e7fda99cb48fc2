/*
 * Owns a pointer to a native block whose first field points at a NativeBlockSmall38. It returns
 * that inner pointer, resets the block through Module1, and on disposal picks DestroyPointer or
 * FinalizePointer. EditableValueViewModel7 uses two of these for its standard-value and
 * recent-value observers.
 */
using global::System;
using global::System.Runtime;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

public sealed partial class NativeObserverHandle9 : IDisposable
{
    private unsafe NativeInterop.NativeRecord062* pPtr;
    
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe global::ManagedUI.Interop.NativeBlockSmall38* op_MemberSelection()
    {
        global::ManagedUI.Interop.NativeBlockSmall38* fabricatedReturnValue_Local;
        try
        {
            // Dereferences pPtr once to fetch the stored inner pointer, so pPtr must point at
            // readable memory.
            fabricatedReturnValue_Local = *((global::ManagedUI.Interop.NativeBlockSmall38**)(((long)(this.pPtr))));
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
        return fabricatedReturnValue_Local;
    }
    
    public unsafe void reset()
    {
        try
        {
            Module1.ResetObserverHandle(this.pPtr);
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Valid0)
    {
        // Explicit disposal (true) calls DestroyPointer; the finalization path (false) calls
        // FinalizePointer.
        if (Valid0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }
    
    public void Dispose()
    {
        // SuppressFinalize after Dispose(true) keeps the finalization path from running
        // afterwards.
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
