using System;

/// <summary>
/// The pieces Module1.2.cs's container functions call: allocation, hashing and equality of the
/// pointer keys, the clear guard, and the releases of one-pointer blocks (their moves are in
/// Module1.Blocks.cs).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// A requested element count whose byte size would not fit.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new OutOfMemoryException();
    }

    internal static unsafe void* AllocateChecked(ulong _Bytes)
    {
        return AllocateBytes(_Bytes);
    }

    internal static unsafe bool AreKeysEqual(NativeInterop.AllocatorHandle* _Left, NativeInterop.AllocatorHandle* _Right)
    {
        return *(nint*)_Left == *(nint*)_Right;
    }

    internal static unsafe ulong HashAllocatorKey(NativeInterop.AllocatorHandle* _Keyval)
    {
        // The key's own 8 bytes, as for the model pointers.
        return HashBytes((byte*)_Keyval, 8);
    }

    internal static unsafe ulong HashObservable(IObservableModel** _Keyval)
    {
        return HashModelPointer(_Keyval);
    }

    /// <summary>
    /// The guard's target is a hash table left half-built: empty it.
    /// </summary>
    internal static void ClearGuardTarget(ulong _Table)
    {
        ClearHashTable(_Table);
    }

    internal static unsafe void StorePointer(NativeInterop.OpaqueBlock06* _Location, long _Value)
    {
        *(long*)_Location = _Value;
    }

    /// <summary>
    /// The element is a plain pointer: it has nothing to destroy.
    /// </summary>
    internal static unsafe void DestroyAllocatedNode(NativeInterop.OpaqueBlock14* _Ptr)
    {
    }

    /// <summary>
    /// Builds the key in place from the tuple that refers to it; the value takes no arguments.
    /// </summary>
    internal static unsafe void ConstructPiecewise(NativeInterop.OpaqueBlock06* _Ptr, NativeInterop.piecewise_construct_t* piecewise, NativeInterop.Blob8A* first, NativeInterop.ConstructArgs* second)
    {
        *(long*)_Ptr = **(long**)first;
    }

    /// <summary>
    /// Frees the 88-byte node the releaser still holds, if any, and clears it.
    /// </summary>
    internal static unsafe void ReleaseNodeStorage(NativeInterop.NodeReleaser* self)
    {
        void* node = *(void**)self;
        if (node != null)
        {
            DeallocateBytes(node, 88);
            *(void**)self = null;
        }
    }

    /// <summary>
    /// Frees the 112-byte block the holder still refers to, if any, and clears it.
    /// </summary>
    internal static unsafe void ReleaseIteratorStorage(NativeInterop.OpaqueBlock03* self)
    {
        void* block = *(void**)self;
        if (block != null)
        {
            DeallocateBytes(block, 112);
            *(void**)self = null;
        }
    }
}
