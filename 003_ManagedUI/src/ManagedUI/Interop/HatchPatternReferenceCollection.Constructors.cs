using System.Collections.ObjectModel;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public unsafe partial class HatchPatternReferenceCollection
    {
        /// <summary>
        /// Starts the collection of the view models made for a native hatch pattern reference
        /// collection's proxies: empty, with empty wrapping and observer handles (the teardown reads
        /// both), to be assigned once it is joined to its host collection.
        /// </summary>
        public HatchPatternReferenceCollection(global::NativeHatchPatternCollection* collection)
            : base(new ObservableCollection<HatchPatternReferenceViewModel>())
        {
            m_spWrapping = new global::HatchPatternWrappingHandle(null);
            m_spCollectionObserver = new global::CollectionObserverHandle3();
            m_spCollectionObserver.op_Assign(null);
        }
    }
}
