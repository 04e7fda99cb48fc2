using ManagedUI.Interop;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows;
using System;
using static ZENVEVEL.Interop.WireframeLineParallelManagerViewModel;

namespace ManagedUI.Interop
{
    partial class AssignableLinePlacementValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<LinePlacementMethod> collection, NativeInterop.NativeBlockViolet* spValue)
        {
            collection.Add((LinePlacementMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<LinePlacementMethod> collection, NativeInterop.NativeBlockViolet* spValue)
        {
            collection.Remove((LinePlacementMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
