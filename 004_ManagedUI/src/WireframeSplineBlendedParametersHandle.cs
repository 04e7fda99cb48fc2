/*
 * Holds the native pointer that leads to an IWireframeSplineBlendedParameters interface. GetModel
 * and op_MemberSelection both read the first 64-bit slot at pPtr and return it cast to that
 * interface. reset passes pPtr to Module1.ResetWireframeSplineBlendedParametersHandle, and Dispose
 * selects Dispose0 or Dispose1 by the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

public sealed partial class WireframeSplineBlendedParametersHandle : IDisposable
{
    #region Fields

    private unsafe global::NativeInterop.NativeRecord016* pPtr;
    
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
    
    public unsafe global::IWireframeSplineBlendedParameters* GetModel()
    {
        // No null check is made, so pPtr must point to a readable block before either accessor is
        // called.
        var returnValue2 = ((global::IWireframeSplineBlendedParameters*)((long*)pPtr)[(int)0]);
        GC.KeepAlive(this);
        return returnValue2;
    }
    
    [SpecialName]
    public unsafe global::IWireframeSplineBlendedParameters* op_MemberSelection()
    {
        var returnValue2 = ((global::IWireframeSplineBlendedParameters*)((long*)pPtr)[(int)0]);
        GC.KeepAlive(this);
        return returnValue2;
    }

    #endregion Properties

    public unsafe void reset()
    {
        global::Module1.ResetWireframeSplineBlendedParametersHandle(this.pPtr);
        GC.KeepAlive(this);
    }

}
