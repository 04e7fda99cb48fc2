/*
 * Describes a 24-byte native class layout. Its static copy-assignment and destroy entry points
 * forward to native routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct NativeBuffer
    {
        private long m_Data;
        [SpecialName]
        public static unsafe void CopyAssign(NativeBuffer* destination, NativeBuffer* source)
        {
            // A null destination skips the copy; the source is passed on without a check.
            if (destination != null)
            {
                Module1.CopyAssignNativeBuffer(destination, source);
            }
        }

        [SpecialName]
        public static unsafe void Destroy(NativeBuffer* buffer)
        {
            Module1.DestroyNativeBuffer(buffer);
        }
    }
}
