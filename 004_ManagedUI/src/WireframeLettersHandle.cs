/*
 * Disposable wrapper around a native pointer to a letters manager. It offers two accessors that
 * read the same stored pointer, a reset through Module1, and the managed or native disposal split
 * shared with the other handle wrappers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeLettersHandle : IDisposable
{
    #region StdSharedPtr
    private unsafe NativeInterop.NativeTokenXenon* pPtr;
    /// <summary>
    /// Dereferences pPtr to read the manager pointer stored at its start; pPtr must be valid, and
    /// the result is the same value op_MemberSelection returns.
    /// </summary>
    public unsafe IWireframeCreateLettersManager* GetNativeModel()
    {
        var result01 = *(IWireframeCreateLettersManager**)pPtr;
        GC.KeepAlive(this);
        return result01;
    }

    [SpecialName]
    public unsafe IWireframeCreateLettersManager* op_MemberSelection()
    {
        var result01 = *(IWireframeCreateLettersManager**)pPtr;
        GC.KeepAlive(this);
        return result01;
    }

    /// <summary>
    /// Hands the pointer to Module1.ResetWireframeLettersManager; KeepAlive keeps the wrapper
    /// reachable until that native call returns.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetWireframeLettersManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DestroyNative();
        }
    }
    #endregion

    #region IDisposable
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
