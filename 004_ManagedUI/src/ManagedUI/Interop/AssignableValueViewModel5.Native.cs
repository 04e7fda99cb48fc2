using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class AssignableValueViewModel5
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockBirch* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockBirch* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
