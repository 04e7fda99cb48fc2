#pragma warning disable 1591
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ManagedUI.Interop
{
    partial class AttributesMethodEditableValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> collection, NativeInterop.OpaqueBlock127* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod> collection, NativeInterop.OpaqueBlock127* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
