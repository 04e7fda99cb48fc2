/*
 * Holds a pointer to a native block, reads the pointer stored at its start, resets the block
 * through Module1, and routes disposal to OnDispose or OnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class CollectionObserverHandle2 : IDisposable
{
    unsafe NativeInterop.NativeRecord077* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall53* op_MemberSelection()
    {
        // pPtr is read as a pointer to a pointer, so the value in the first pointer-sized slot of
        // the block is returned.
        return *(ManagedUI.Interop.NativeBlockSmall53**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetCollectionObserverHandle2(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
