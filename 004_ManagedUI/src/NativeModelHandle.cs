/*
 * Owning wrapper around a native pointer to storage that holds an IEditableSelectionType pointer.
 * Both accessors dereference that storage to return the current model pointer, and reset forwards
 * it to Module1.ResetNativeModelPointer. Dispose calls DestroyHandle when invoked explicitly and
 * FinalizeHandle otherwise.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle : IDisposable
{
    private unsafe NativeInterop.OpaqueBlock66* pPtr;

    // Methods

    public unsafe IMeshFromEntitiesManager.IEditableSelectionType* GetNativeModel()
    {
        // pPtr must be non-null and point to valid storage, because its first pointer-sized slot
        // is read here. GetNativeModel and op_MemberSelection return the same value.
        IMeshFromEntitiesManager.IEditableSelectionType* pPtr2 = *(IMeshFromEntitiesManager.IEditableSelectionType**)(this.pPtr);
        GC.KeepAlive(this);
        return pPtr2;
    }

    [SpecialName]
    public unsafe IMeshFromEntitiesManager.IEditableSelectionType* op_MemberSelection()
    {
        IMeshFromEntitiesManager.IEditableSelectionType* pPtr2 = *(IMeshFromEntitiesManager.IEditableSelectionType**)(this.pPtr);
        GC.KeepAlive(this);
        return pPtr2;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeModelPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    #region IDisposable Members

    /// <summary>
    /// Takes the DestroyHandle branch and then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
