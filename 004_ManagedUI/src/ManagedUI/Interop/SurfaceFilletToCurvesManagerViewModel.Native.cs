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

partial class DirectionValuesObserver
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

partial class OriginalSurfaceMethodHandle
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

partial class OriginalSurfaceModelObserver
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

partial class OriginalSurfaceValuesObserver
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
