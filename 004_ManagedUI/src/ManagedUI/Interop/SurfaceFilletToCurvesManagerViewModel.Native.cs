using DirectionMethod = ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.DirectionMethod;
using OriginalSurfaceMethod = ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;
using CNCSoftware.MVVM.Commands;

partial class DirectionValuesObserver
{
    /// <summary>
    /// Allocates the handle's block with no observer in it; Dispose frees it.
    /// </summary>
    public unsafe DirectionValuesObserver()
    {
        pPtr = (NativeInterop.NativeRecord064*)NativeMemory.AllocZeroed((nuint)sizeof(NativeInterop.NativeRecord064));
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

partial class OriginalSurfaceMethodHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe OriginalSurfaceMethodHandle(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* value)
    {
        pPtr = (NativeInterop.NativeCellZephyr*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellZephyr));
        *(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod**)pPtr = value;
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

partial class OriginalSurfaceModelObserver
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe OriginalSurfaceModelObserver(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock034*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock034));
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

partial class OriginalSurfaceValuesObserver
{
    /// <summary>
    /// Allocates the handle's block with no observer in it; Dispose frees it.
    /// </summary>
    public unsafe OriginalSurfaceValuesObserver()
    {
        pPtr = (NativeInterop.NativeRecord065*)NativeMemory.AllocZeroed((nuint)sizeof(NativeInterop.NativeRecord065));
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
    internal static unsafe void ResetDirectionValuesPointer(global::NativeInterop.NativeRecord064* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetOriginalSurfaceMethodPointer(global::NativeInterop.NativeCellZephyr* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetOriginalSurfaceModelObserverPointer(global::NativeInterop.NativeBlock034* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetOriginalSurfaceValuesPointer(global::NativeInterop.NativeRecord065* cell)
    {
        ResetObserverSlot(cell, null);
    }

}

namespace ManagedUI.Interop
{
    partial class DirectionMethodModelBase
    {
        /// <summary>
        /// Holds the host's direction method value, with an observer of its model that reports its changes
        /// here.
        /// </summary>
        protected unsafe DirectionMethodModelBase(ISurfaceFilletToCurvesManager.IEditableDirectionMethod* value)
        {
            m_spNativeModel = new global::NativeDirectionHandle(value);
            m_spModelObserver = new global::NativeDirectionObserver(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void UnregisterHandlers()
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
    partial class OriginalSurfaceMethodModelBase
    {
        /// <summary>
        /// Holds the host's original surface method value, with an observer of its model that reports its changes
        /// here.
        /// </summary>
        protected unsafe OriginalSurfaceMethodModelBase(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* value)
        {
            m_spNativeModel = new global::OriginalSurfaceMethodHandle(value);
            m_spModelObserver = new global::OriginalSurfaceModelObserver(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void UnregisterHandlers()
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
    partial class AssignableDirectionMethodViewModel
    {
        protected unsafe AssignableDirectionMethodViewModel(ISurfaceFilletToCurvesManager.IEditableDirectionMethod* value)
            : base(value)
        {
            m_AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<DirectionMethod> collection, NativeInterop.OpaqueBlock120* spValue)
        {
            collection.Add((DirectionMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<DirectionMethod> collection, NativeInterop.OpaqueBlock120* spValue)
        {
            collection.Remove((DirectionMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
