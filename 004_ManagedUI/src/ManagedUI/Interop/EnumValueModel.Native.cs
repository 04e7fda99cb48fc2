using ManagedUI.Interop;
using SyncMethod = ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Xaml;
using System;

namespace ManagedUI.Interop
{
    partial class EnumValueModel
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<SyncMethod> collection, NativeInterop.NativeBlockHarbor* spValue)
        {
            collection.Add((SyncMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<SyncMethod> collection, NativeInterop.NativeBlockHarbor* spValue)
        {
            collection.Remove((SyncMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
