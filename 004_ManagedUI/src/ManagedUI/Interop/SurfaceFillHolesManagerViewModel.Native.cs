/*
 * Keeps an ObservableCollection of GeometryType values in step with a native values collection:
 * each native item that is added or removed is read through Module1.ReadCollectionValue, cast to
 * the enum, and then added to or removed from the collection, which raises CollectionChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.PerformanceData;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Security;
using System.Windows.Input;
using System;

namespace ManagedUI.Interop
{
    partial class EnumEditableValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock119* spValue)
        {
            // Add appends without checking for an equal entry, so a value that is already present
            // is listed twice.
            collection.Add((global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock119* spValue)
        {
            // Remove drops only the first equal entry and does nothing when the value is absent,
            // so the native item must read back the same value it had when it was added.
            collection.Remove((global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
