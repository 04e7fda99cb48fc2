using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace NativeLayouts
{
    /// <summary>
    /// Size = 64 reserves the whole native layout, although only the first eight bytes are declared
    /// as m_Head; copying or allocating this struct always moves all 64 bytes.
    /// </summary>
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    internal struct NativeBuffer64
    {
        private long m_Head;

        [SpecialName]
        public static unsafe void DisposeNative(NativeBuffer64* A_0)
        {
            Module1.acms((alx*)A_0);
        }
    }
}
