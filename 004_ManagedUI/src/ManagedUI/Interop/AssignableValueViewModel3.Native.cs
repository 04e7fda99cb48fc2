/*
 * Mirrors a native values collection into an observable collection of GeometryType values: each
 * native item is read through Module1.ReadCollectionValue and cast to the enumeration before it is
 * added or removed.
 */
using System.ComponentModel;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using global::System.Collections.Generic;
using global::System.Collections.ObjectModel;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices.ComTypes;
using global::System.Runtime.InteropServices;
using global::System.Runtime;
using global::System.Windows.Input;
using global::System;

namespace ManagedUI.Interop
{
    partial class AssignableValueViewModel3
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock118* spValue)
        {
            // Add does not check for duplicates, so a value reported twice appears twice in the
            // collection.
            collection.Add((ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock118* spValue)
        {
            // Remove drops only the first equal entry and does nothing when none matches, so a
            // value added twice needs two removals.
            collection.Remove((ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
