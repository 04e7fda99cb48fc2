using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

partial class NativeModelHandle11
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeModelObserver3
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableGeometryHandle3
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableGeometryObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class ValueCollectionHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetModelHandle(global::NativeInterop.NativeChunkMaple* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserver(global::NativeInterop.NativeBlock0992* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetGeometryHandle(global::NativeInterop.NativeChunkLumen* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetGeometryObserver(global::NativeInterop.NativeBlock0982* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetValueCollection(global::NativeInterop.NativeRecord088* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class EllipseNativeViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void CleanupProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }

    partial class EditableGeometryViewModel2
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void CleanupProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class AssignableValueViewModel2
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockQuartz* spValue)
        {
            collection.Add((ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockQuartz* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
