using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using TextOrientation = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextOrientation;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class TextOrientationEditor
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<TextOrientation> collection, NativeInterop.OpaqueBlock103* spValue)
        {
            collection.Add((TextOrientation)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<TextOrientation> collection, NativeInterop.OpaqueBlock103* spValue)
        {
            collection.Remove((TextOrientation)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
