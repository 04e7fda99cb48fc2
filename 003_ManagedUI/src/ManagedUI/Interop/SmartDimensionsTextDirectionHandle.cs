using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

public sealed unsafe partial class SmartDimensionsTextDirectionHandle : IDisposable
{
    /// <summary>
    /// The first word of the native block holds the interface pointer that both accessors read.
    /// </summary>
    private NativeLayouts.NativeBlob024* pPtr;

    /// <summary>
    /// Reads the pointer every time it is called, so the result reflects any reset that happened in
    /// between.
    /// </summary>
    public IDraftingSmartDimensionsManager.IEditableTextDirection* GetNativeDirection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
    }

    [SpecialName]
    public IDraftingSmartDimensionsManager.IEditableTextDirection* op_MemberSelection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
    }

    /// <summary>
    /// Releases the native interface the block points at; the block itself stays allocated until
    /// Dispose.
    /// </summary>
    public void reset()
    {
        Module1.ahuh(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // A disposing call and a finalizer call take different native cleanup paths; keep the two
        // separate.
        if (A_0)
        {
            atsp();
        }
        else
        {
            atso();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
