using ManagedUI.Interop;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class GeometryTypeValueEditor
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockGarnet* spValue)
        {
            collection.Add((SurfaceRuledLoftedManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<SurfaceRuledLoftedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockGarnet* spValue)
        {
            collection.Remove((SurfaceRuledLoftedManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
