using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ManagedUI.Interop
{
    partial class AssignableValueEditor
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> collection, global::NativeInterop.OpaqueBlock86* spValue)
        {
            collection.Add((ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> collection, global::NativeInterop.OpaqueBlock86* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
