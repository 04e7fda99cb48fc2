using GeometryType = ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType;
using ManagedUI.Interop;
using NativeInterop;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ManagedUI.Interop
{
    partial class EnumValueViewModel
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<GeometryType> collection, OpaqueBlock112* spValue)
        {
            collection.Add((GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<GeometryType> collection, OpaqueBlock112* spValue)
        {
            collection.Remove((GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
