using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ManagedUI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows;
using System;

partial class NativeModelHandle16
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeModelObserver4
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeGeometryTypeHandle3
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeGeometryTypeObserver2
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeValuesObserverHandle3
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

namespace ManagedUI.Interop
{
    partial class SurfaceSweptViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }

    partial class NativeValidatedViewModel
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyProperties()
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
    partial class AssignableValueViewModel6
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockIris* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockIris* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeModelHandle16(global::NativeInterop.NativeTokenCedar* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeModelObserver4(global::NativeInterop.NativeBlock0632* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeGeometryTypeHandle3(global::NativeInterop.NativeTokenBirch* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeGeometryTypeObserver2(global::NativeInterop.NativeBlock0623* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeValuesObserverHandle3(global::NativeInterop.NativeRecord080* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
