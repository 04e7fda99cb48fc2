/*
 * Mirrors host collection changes in a managed collection of normal tangency enumeration values:
 * each override reads the native item's value through Module1.ReadCollectionValue and casts it to
 * the enumeration, so adds and removes match by value.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows;
using System;

namespace ManagedUI.Interop
{
    partial class NormalTangencyEditor
    {
        /// <summary>
        /// All setup is left to the base constructor, which receives the host's editable normal
        /// tangency pointer unchanged.
        /// </summary>
        protected unsafe NormalTangencyEditor(global::ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
            : base(value)
        {
        }

        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue)
        {
            // Remove drops only the first equal value; if none is present it returns false, which
            // is ignored here.
            collection.Remove((ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
