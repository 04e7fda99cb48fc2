using System;
using System.Linq;
using System.Runtime.InteropServices;

public sealed partial class EditableOffsetDirectionHandle : IDisposable
{
    #region [ Fields ]

    /// <summary>
    /// Pointer to the native holder.
    /// </summary>
    private unsafe NativeInterop.NativeChunkSable* pPtr;

    #endregion

    #region [ Methods ]

    /// <summary>
    /// Gets the object currently held by this instance.
    /// </summary>
    /// <returns> Native pointer to the instance currently held. </returns>
    public unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection*
      get()
    {
        // The holder's first eight bytes hold the object pointer, which is read here as a 64-bit
        // value; this assumes a 64-bit process.
        var __RetVal = (IWireframeLineNormalChainManager.IEditableOffsetDirection*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return __RetVal;
    }

    /// <summary>
    /// Access the object of the currently held by this instance.
    /// </summary>
    /// <returns> Native pointer to the instance currently held. </returns>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection*
      op_MemberSelection()
    {
        // Same read as get(); this is the member-access form of the smart-pointer wrapper.
        var __RetVal = (IWireframeLineNormalChainManager.IEditableOffsetDirection*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return __RetVal;
    }

    /// <summary>
    /// Release reference to the held object and make this instance
    /// point to no content.
    /// </summary>
    public unsafe void reset()
    {
        // Afterwards get() returns whatever the native reset leaves in the holder, so callers must
        // not keep using an earlier pointer.
        global::Module1.ResetEditableOffsetDirection(this.pPtr);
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
        // Only an explicit dispose takes the full native dispose path; a finalizer uses the
        // finalize path.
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
