using System.Collections.ObjectModel;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public partial class ProxyCollectionBase
    {
        /// <summary>
        /// Starts the collection of the view models the wrapping makes for a native collection's
        /// proxies: empty, with its wrapping delegate, and with empty wrapping and observer handles
        /// (the teardown reads both), to be assigned once it is joined to its host collection.
        /// </summary>
        public unsafe ProxyCollectionBase(NativeCollection* collection, ProxyWrapping wrapping, int flags)
            : base(new ObservableCollection<FontReferenceViewModel>())
        {
            m_ProxyWrapping = wrapping;
            m_spWrapping = new ModelHandle2(null);
            m_spCollectionObserver = new CollectionObserverHandle2();
            m_spCollectionObserver.op_Assign(null);
        }

        public unsafe ProxyCollectionBase(NativeCollection* collection)
            : this(collection, null, 0)
        {
        }
    }
}
