partial class NativeSurfaceSplitHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeImpl()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeImpl()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceSplitManagerPointer(global::NativeInterop.NativeTokenAmber* cell)
    {
        ClearSlot(cell);
    }
}

internal partial class Module1
{
    /// <summary>
    /// Copy-assigns a native buffer: the destination frees its own bytes, then takes a copy of the
    /// source's (a buffer owns Data, Length bytes of native memory).
    /// </summary>
    internal static unsafe void CopyNativeBuffer(global::NativeInterop.NativeBuffer* destination, global::NativeInterop.NativeBuffer* source)
    {
        NativeBufferBytes* d = (NativeBufferBytes*)destination;
        NativeBufferBytes* s = (NativeBufferBytes*)source;
        if (d == s)
        {
            return;
        }
        global::System.Runtime.InteropServices.NativeMemory.Free(d->Data);
        d->Data = null;
        d->Length = 0UL;
        if (s->Data != null)
        {
            d->Data = global::System.Runtime.InteropServices.NativeMemory.Alloc((nuint)s->Length);
            global::System.Runtime.InteropServices.NativeMemory.Copy(s->Data, d->Data, (nuint)s->Length);
            d->Length = s->Length;
        }
    }

    /// <summary>
    /// Destroys a native buffer: frees the bytes it owns and clears it.
    /// </summary>
    internal static unsafe void DestroyNativeBuffer(global::NativeInterop.NativeBuffer* buffer)
    {
        NativeBufferBytes* b = (NativeBufferBytes*)buffer;
        global::System.Runtime.InteropServices.NativeMemory.Free(b->Data);
        b->Data = null;
        b->Length = 0UL;
    }

    /// <summary>
    /// The named fields of NativeInterop.NativeBuffer's 24 bytes.
    /// </summary>
    private unsafe struct NativeBufferBytes
    {
        public void* Data;
        public ulong Length;
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel15
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DisposeImpl()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
