using ManagedUI.Interop;
using NativeInterop;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class EditableGeometryTypeViewModel2
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> collection, NativeBlockZephyr* spValue)
        {
            collection.Add((WireframeRectangleManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> collection, NativeBlockZephyr* spValue)
        {
            collection.Remove((WireframeRectangleManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
