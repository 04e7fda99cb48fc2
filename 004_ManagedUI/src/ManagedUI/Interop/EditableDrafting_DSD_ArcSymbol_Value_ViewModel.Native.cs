using ArcSymbolMethod = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod;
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
    partial class ArcSymbolMethodEditor
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ArcSymbolMethod> collection, NativeInterop.OpaqueBlock95* spValue)
        {
            collection.Add((ArcSymbolMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ArcSymbolMethod> collection, NativeInterop.OpaqueBlock95* spValue)
        {
            collection.Remove((ArcSymbolMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
