/*
 * Wraps a raw native pointer so managed code can reach the IFontReference object behind it and
 * release it. GetModel and op_MemberSelection return the same value: the first 64-bit slot of the
 * block at pPtr, reinterpreted as an interface pointer. reset passes pPtr to
 * Module1.ReleaseFontReferenceHandle, and Dispose chooses Dispose0 or Dispose1 by the disposing
 * flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

public sealed partial class FontReferenceHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.OpaqueBlock63* pPtr;
    
    #endregion
    
    #region Methods

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
           Dispose0();
        }
        else
        {
           Dispose1();
        }
    }
    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    #endregion Methods
    
    
    #region Properties
    
    public unsafe global::IFontReference* GetModel()
    {
        // The slot is read with no null check, so pPtr must point to a live block whenever this
        // runs.
        var returnValue2 = ((global::IFontReference*)((long*)pPtr)[(int)0]);
        GC.KeepAlive(this);
        return returnValue2;
    }
    
    [SpecialName]
    public unsafe global::IFontReference* op_MemberSelection()
    {
        var returnValue2 = ((global::IFontReference*)((long*)pPtr)[(int)0]);
        GC.KeepAlive(this);
        return returnValue2;
    }
    
    #endregion Properties

    public unsafe void reset()
    {
        global::Module1.ReleaseFontReferenceHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
