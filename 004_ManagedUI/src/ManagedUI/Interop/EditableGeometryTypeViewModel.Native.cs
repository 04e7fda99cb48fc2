using ManagedUI.Interop;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

partial class NativeModelHandle3
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeModelHandle3(ISurfaceFilletToCurvesManager* manager)
    {
        pPtr = (NativeInterop.NativeSpanAmber*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeSpanAmber));
        *(ISurfaceFilletToCurvesManager**)pPtr = manager;
    }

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

partial class NativeModelObserver
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeModelObserver(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock035*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock035));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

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

partial class NativeDirectionHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeDirectionHandle(ISurfaceFilletToCurvesManager.IEditableDirectionMethod* value)
    {
        pPtr = (NativeInterop.NativeCellYarrow*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellYarrow));
        *(ISurfaceFilletToCurvesManager.IEditableDirectionMethod**)pPtr = value;
    }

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

partial class NativeDirectionObserver
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeDirectionObserver(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock033*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock033));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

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

internal partial class Module1
{
    internal static unsafe void ResetNativeModelHandle3(global::NativeInterop.NativeSpanAmber* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeModelObserver(global::NativeInterop.NativeBlock035* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeDirectionHandle(global::NativeInterop.NativeCellYarrow* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeDirectionObserver(global::NativeInterop.NativeBlock033* cell)
    {
        ResetObserverSlot(cell, null);
    }

}

namespace ManagedUI.Interop
{
    partial class ModelViewModelBase
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ModelViewModelBase(ISurfaceFilletToCurvesManager* manager)
        {
            m_spNativeModel = new global::NativeModelHandle3(manager);
            m_spModelObserver = new global::NativeModelObserver(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyInstanceModelProperties()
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
    partial class EditableEnumValueViewModel
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock117* spValue)
        {
            collection.Add((SurfaceExtrudeManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<SurfaceExtrudeManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock117* spValue)
        {
            collection.Remove((SurfaceExtrudeManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
