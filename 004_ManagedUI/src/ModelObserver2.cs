using System;
using System.Runtime.InteropServices;

public sealed partial class ModelObserver2 : IDisposable
{
    #region [ Fields ]

    /// <summary>
    /// Pointer to the native holder.
    /// </summary>
    private unsafe NativeInterop.NativeBlock1064* pPtr;

    #endregion

    #region [ Methods ]

    /// <summary>
    /// Release reference to the held object and make this instance
    /// point to no content.
    /// </summary>
    public unsafe void reset()
    {
        // Drops the native spacing-method observer reference; Dispose still releases the holder.
        global::Module1.ResetSpacingMethodObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Dispose of this object.
    /// </summary>
    /// <param name="disposing"> True, if explicitly called from a Dispose()-method.
    /// False, if called from a Finalize()-method. </param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    /// <summary>
    /// Dispose of this object.
    /// </summary>
    public void Dispose()
    {
        // Suppresses finalization so the native holder is not released again by a finalizer.
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
