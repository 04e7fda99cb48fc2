using CNCSoftware.MVVM;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Input;
using System;

namespace ManagedUI.Interop
{
    partial class EditableEnumViewModel8
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockFjord* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockFjord* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
