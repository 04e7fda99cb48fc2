using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native block that points to a host object; the host owns the object, so disposal only
/// frees the block.
/// </summary>
public sealed partial class NativeModelHandle17 : IDisposable
{
    private unsafe NativeInterop.NativeCell* pPtr;

    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe NativeModelHandle17(IDraftingCheckAssociativityManager* manager)
    {
        pPtr = (NativeInterop.NativeCell*)Module1.@new((ulong)sizeof(NativeInterop.NativeCell));
        *(IDraftingCheckAssociativityManager**)pPtr = manager;
    }

    public unsafe IDraftingCheckAssociativityManager* get()
    {
        IDraftingCheckAssociativityManager* result = *(IDraftingCheckAssociativityManager**)pPtr;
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

    ~NativeModelHandle17()
    {
        Dispose(false);
    }
}
