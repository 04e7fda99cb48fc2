using NativeInterop;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class EditableEnumViewModel5
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> collection, NativeBlockLumen* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> collection, NativeBlockLumen* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
