using NativeInterop;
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
    partial class EditableEnumViewModel2
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> collection, OpaqueBlock109* spValue)
        {
            collection.Add((ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> collection, OpaqueBlock109* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
