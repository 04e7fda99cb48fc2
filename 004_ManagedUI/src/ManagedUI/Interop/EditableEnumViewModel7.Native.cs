using SpacingMethod = ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.SpacingMethod;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class EditableEnumViewModel7
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<SpacingMethod> collection, NativeInterop.NativeBlockSable* spValue)
        {
            collection.Add((SpacingMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<SpacingMethod> collection, NativeInterop.NativeBlockSable* spValue)
        {
            collection.Remove((SpacingMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
