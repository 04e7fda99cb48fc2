using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.PerformanceData;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System;

internal partial class Module1
{
    internal static unsafe void ResetObserverPointer(global::NativeInterop.NativeRecord072* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceNetManagerViewModel
    {
        partial class EditableGeometryTypeViewModel
        {
            /// <summary>
            /// The collection holds the enumeration values of the native standard- or recent-values
            /// collection; spValue is the native item being added or removed.
            /// </summary>
            protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockAmber* spValue)
            {
                collection.Add((global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
            }

            protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockAmber* spValue)
            {
                collection.Remove((global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel12
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyModel()
        {
            m_PropertyDestroyer?.Invoke();
        }
    }
}

partial class NativeObserver2
{
    /// <summary>
    /// Owns the given observer of a value collection (none where the host keeps no such
    /// collection): a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeObserver2(global::ManagedUI.Interop.NativeBlockSmall48* observer)
    {
        pPtr = (global::NativeInterop.NativeRecord072*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeRecord072));
        *(global::ManagedUI.Interop.NativeBlockSmall48**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}
