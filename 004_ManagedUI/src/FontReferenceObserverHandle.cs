/*
 * Holds a native pointer for a font-reference observer and offers two ways to let it go: reset
 * passes pPtr to Module1.ResetFontReferenceObserverHandle, and Dispose calls Dispose0 on the
 * disposing path or Dispose1 otherwise, then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

public sealed partial class FontReferenceObserverHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.NativeRecord131* pPtr;
    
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

    public unsafe void reset()
    {
        global::Module1.ResetFontReferenceObserverHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
