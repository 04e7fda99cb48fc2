/*
 * Declares empty value types whose only content is a fixed size of 24 bytes, so unsafe C# code can
 * name, size and pass pointers to blocks whose fields it never reads. The observer handles take
 * pointers to OpaqueBlock038, 039, 040, 042, 046 and 048 in their constructors, store them through
 * reset into the first field of a newly allocated block, and the matching Module1 reset helpers
 * pass the same pointer types on to ResetObserverSlot. None of the types declares a field, so code
 * that holds such a pointer can only pass it on or reinterpret it with a cast.
 */
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    // The native observers the observer handles of this part own: each has the layout of
    // NativeLayouts.ManagedObserver and is released through Module1.DeleteObserver.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock001 { }

    /// <summary>
    /// Size pins the unmanaged size at 24 even though the struct has no fields.
    /// sizeof(OpaqueBlock002) gives 24, and adding 1 to an OpaqueBlock002* moves it 24 bytes.
    /// Without Size, an empty sequential struct would take 1 byte, and any sizeof or pointer step
    /// based on it would be wrong.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock002 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock004 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock005 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock006 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock007 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock009 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock010 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock011 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock012 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock013 { }

    /// <summary>
    /// Each struct is its own type, even though all of them have the same size and no members. A
    /// pointer to one cannot be passed where a pointer to another is expected without an explicit
    /// cast, so handle constructors and reset helpers typed on one block reject a pointer to a
    /// different one at compile time.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock017 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock018 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock019 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock021 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock022 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock023 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock024 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock026 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock028 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock029 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock030 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock032 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock033 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock034 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock035 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock036 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock037 { }

    /// <summary>
    /// SurfaceBlendObserverHandle's constructor takes an OpaqueBlock038*. It first writes null into
    /// its new block's first field, then hands the pointer to reset, and
    /// Module1.ResetSurfaceBlendObserver forwards the same type to ResetObserverSlot. Renaming this
    /// type or changing its size changes both signatures.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock038 { }

    /// <summary>
    /// ModelObserverProxy and Module1.ResetModelObserverProxy are typed on OpaqueBlock039*. The
    /// proxy's block is NativeRecord101, whose first field receives this pointer after being set to
    /// null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock039 { }

    /// <summary>
    /// ModelObserverHandle2 and Module1.ResetModelObserverHandle2 take OpaqueBlock040*. The handle
    /// allocates a NativeRecord102 block and stores this pointer in it through reset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock040 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock041 { }

    /// <summary>
    /// SurfacesObserverHandle and Module1.ResetSurfacesObserverHandle take OpaqueBlock042*, which
    /// they store in a NativeRecord104 block. Its release path calls Module1.DeleteObserverBlock on
    /// that block, not DeleteBlock.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock042 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock043 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock044 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock045 { }

    /// <summary>
    /// DraftMethodObserverHandle takes OpaqueBlock046* and keeps it in a NativeRecord108 block.
    /// Module1.ResetDraftMethodObserver passes the same pointer type to ResetObserverSlot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock046 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock047 { }

    /// <summary>
    /// NativeModelObserverHandle takes OpaqueBlock048*, keeps it in a NativeRecord110 block, and is
    /// reset through Module1.ResetModelObserver with the same pointer type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock048 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock049 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock052 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock053 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock054 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock055 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock059 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock061 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock062 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock063 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock067 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock068 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock069 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock070 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock071 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock072 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock073 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock074 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock076 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock077 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock078 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock079 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock081 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock082 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock083 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock084 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock086 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock087 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock088 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock089 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock091 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock092 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock095 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock096 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock097 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock098 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock099 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock100 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock101 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock104 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock105 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock106 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock107 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock108 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock109 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock113 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock114 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock115 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock117 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock119 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock122 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock124 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock127 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock128 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock129 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock130 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock131 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock132 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock133 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock134 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock135 { }

    /// <summary>
    /// These last three come after OpaqueBlock135 and out of numeric order. Declaration order
    /// within the namespace has no effect on layout or lookup, because each struct stands alone and
    /// the Size on each one sets its layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock093 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock090 { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock120 { }
}
