using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

/// <summary>
/// A host collection of font references as NativeObservableCollection takes it; no caller reads
/// its members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeRecord066 { }

namespace ManagedUI.Interop
{
    public partial class NativeObservableCollection
    {
        /// <summary>
        /// Starts the collection of the font reference view models for a host collection: empty,
        /// with empty wrapping and observer handles (the teardown reads both), to be filled once it
        /// is joined to its host collection.
        /// </summary>
        public unsafe NativeObservableCollection(global::NativeRecord066* collection)
            : base(new ObservableCollection<ZENVEVEL.Interop.FontReferenceViewModel>())
        {
            m_spWrapping = new global::WrappingHandle(null);
            m_spCollectionObserver = new CollectionObserverHandle();
        }
    }

    partial class CollectionObserverHandle
    {
        /// <summary>
        /// Allocates the handle's block with no observer in it yet; Dispose frees it.
        /// </summary>
        public unsafe CollectionObserverHandle()
        {
            pPtr = (global::NativeInterop.NativeRecord025*)NativeMemory.AllocZeroed((nuint)sizeof(global::NativeInterop.NativeRecord025));
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// Detaches a collection's observer from the collection it observes; the handle's reset then
    /// deletes it.
    /// </summary>
    internal static unsafe void DetachCollectionObserver(ManagedUI.Interop.NativeBlockSmall01* observer)
    {
        DetachObserver(observer);
    }
}
