using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class OriginalEntityValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> collection, NativeInterop.OpaqueBlock106* spValue)
        {
            collection.Add((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> collection, NativeInterop.OpaqueBlock106* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
