using NativeInterop;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace ManagedUI.Interop
{
    partial class HorizontalOriginValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> collection, OpaqueBlock88* spValue)
        {
            collection.Add((ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> collection, OpaqueBlock88* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
