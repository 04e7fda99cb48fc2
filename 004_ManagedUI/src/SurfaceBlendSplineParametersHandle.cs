/*
 * Owns a native pointer through which the ISurfaceBlendSplineParameters interface is reached; the
 * model view model reads it with GetModel and disposes this handle last. Both accessors read the
 * first 64-bit slot of the block at pPtr as the interface pointer. reset passes pPtr to
 * Module1.ResetSurfaceBlendSplineParametersHandle, and Dispose chooses Dispose0 or Dispose1 by the
 * disposing flag before suppressing finalization.
 */
using global::System;
using global::System.Collections;
using global::System.ComponentModel;  
using global::System.Diagnostics;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Serialization;
using global::System.Threading;

public sealed partial class SurfaceBlendSplineParametersHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.NativeCellEmber* pPtr;
    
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
    
    public unsafe global::ISurfaceBlendSplineParameters* GetModel()
    {
        var returnValue2 = ((global::ISurfaceBlendSplineParameters*)((long*)pPtr)[(int)0]);
        // Keeps this handle reachable until the read is done, so it cannot be collected while pPtr
        // is being dereferenced.
        GC.KeepAlive(this);
        return returnValue2;
    }
    
    [SpecialName]
    public unsafe global::ISurfaceBlendSplineParameters* op_MemberSelection()
    {
        var returnValue2 = ((global::ISurfaceBlendSplineParameters*)((long*)pPtr)[(int)0]);
        GC.KeepAlive(this);
        return returnValue2;
    }

    #endregion Properties

    public unsafe void reset()
    {
        global::Module1.ResetSurfaceBlendSplineParametersHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
