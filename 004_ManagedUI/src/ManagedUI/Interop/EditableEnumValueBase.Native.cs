using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;
using static System.Enum;

namespace ManagedUI.Interop
{
    partial class EditableEnumValueBase
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue)
        {
            collection.Add((WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue)
        {
            collection.Remove((WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
