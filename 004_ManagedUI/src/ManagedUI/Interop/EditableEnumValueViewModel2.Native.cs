/*
 * Mirrors the host's value collections into managed lists. Each override reads the native item
 * through Module1.ReadCollectionValue, casts the result to GeometryType, and adds it to or removes
 * it from the ObservableCollection that the base class passes in.
 */
using CNCSoftware.MVVM.Commands;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class EditableEnumValueViewModel2
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockNimbus* spValue)
        {
            // The cast does not check that the number is a defined GeometryType member. Any value
            // that is read is added as it is.
            collection.Add((ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockNimbus* spValue)
        {
            // Remove deletes only the first equal element. If the collection holds the value
            // twice, one copy stays. If the value is absent, nothing changes.
            collection.Remove((ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
