using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeInterop
{
    // The blocks whose handles reset them through a member (pPtr->reset()): the first eight bytes
    // hold the pointer the handle hands out (see ManagedUI/ManagedObserver.cs).

    /// <summary>
    /// Points to a host editable geometry type; reset lets go of it (the host owns it).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCellFjord
    {
        public unsafe void reset()
        {
            Module1.ClearSlot(Unsafe.AsPointer(ref this));
        }
    }

    /// <summary>
    /// Points to a host manager; reset lets go of it (the host owns it).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCellIris
    {
        public unsafe void reset()
        {
            Module1.ClearSlot(Unsafe.AsPointer(ref this));
        }
    }

    /// <summary>
    /// Owns one of ManagedUI's observers; reset deletes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock0172
    {
        public unsafe void reset()
        {
            Module1.ResetObserverSlot(Unsafe.AsPointer(ref this), null);
        }
    }

    /// <summary>
    /// Owns one of ManagedUI's observers; reset deletes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeRecord055
    {
        public unsafe void reset()
        {
            Module1.ResetObserverSlot(Unsafe.AsPointer(ref this), null);
        }
    }
}
