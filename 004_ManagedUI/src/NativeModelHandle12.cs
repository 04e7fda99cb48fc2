using System;
using System.Linq;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle12 : IDisposable
{
    #region [ Fields ]

    /// <summary>
    /// Pointer to the native holder.
    /// </summary>
    private unsafe NativeInterop.NativeChunkTundra* pPtr;

    #endregion

    #region [ Methods ]

    /// <summary>
    /// Gets the object currently held by this instance.
    /// </summary>
    /// <returns> Native pointer to the instance currently held. </returns>
    public unsafe IWireframeLineNormalChainManager.IEditableSpacingMethod*
      get()
    {
        // The first eight bytes of the holder are read as the object pointer, so this assumes a
        // 64-bit process.
        var __RetVal = (IWireframeLineNormalChainManager.IEditableSpacingMethod*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return __RetVal;
    }

    /// <summary>
    /// Access the object of the currently held by this instance.
    /// </summary>
    /// <returns> Native pointer to the instance currently held. </returns>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeLineNormalChainManager.IEditableSpacingMethod*
      op_MemberSelection()
    {
        var __RetVal = (IWireframeLineNormalChainManager.IEditableSpacingMethod*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return __RetVal;
    }

    /// <summary>
    /// Release reference to the held object and make this instance
    /// point to no content.
    /// </summary>
    public unsafe void reset()
    {
        // Afterwards the holder points to no content, so earlier pointers from get() must not be
        // used.
        global::Module1.ResetEditableSpacingMethod(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Dispose of this object.
    /// </summary>
    /// <param name="disposing"> True, if explicitly called from a Dispose()-method.
    /// False, if called from a Finalize()-method. </param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
