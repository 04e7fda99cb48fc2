/*
 * Mirrors native standard- or recent-values collection changes into an ObservableCollection of
 * TextDirection, converting each native item to the enum through Module1.ReadCollectionValue.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using TextDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection;

namespace ManagedUI.Interop
{
    partial class TextDirectionValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection> collection, global::NativeInterop.OpaqueBlock102* spValue)
        {
            // An explicit enum cast does not check that the value names a TextDirection member, so
            // an unnamed value is added as it is.
            collection.Add((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection> collection, global::NativeInterop.OpaqueBlock102* spValue)
        {
            // Removes the first equal entry only; if the value was added twice, one copy stays in
            // the collection.
            collection.Remove((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
