/*
 * Lays out a 64-byte native block whose Destroy tears down the observer state inside it in place,
 * leaving its memory to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace NativeLayouts
{
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  [UnsafeValueType]
  [NativeCppClass]
  public struct NativeBlock
  {
    /// <summary>
    /// The only declared field takes 8 bytes, and the layout's Size pads the struct to 64.
    /// </summary>
    private long m_Data;

    [SpecialName]
    public static unsafe void Destroy(NativeBlock* block)
    {
      Module1.DestroyObserverBlock((NativeObserverBlock*) block);
    }
  }
}
