using NativeInterop;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace ManagedUI.Interop
{
    partial class SelectionMethodEditor
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> collection, NativeBlockWillow* spValue)
        {
            collection.Add((ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> collection, NativeBlockWillow* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
