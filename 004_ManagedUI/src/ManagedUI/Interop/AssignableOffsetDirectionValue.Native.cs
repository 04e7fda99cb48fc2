
namespace ManagedUI.Interop
{
    partial class AssignableOffsetDirectionValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> collection, global::NativeInterop.NativeBlockTundra* spValue)
        {
            collection.Add((global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> collection, global::NativeInterop.NativeBlockTundra* spValue)
        {
            collection.Remove((global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
