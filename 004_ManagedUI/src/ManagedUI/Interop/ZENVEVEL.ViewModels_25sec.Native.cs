using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Windows.Input;
using System.Windows;
using System.Xml.Schema;
using System.Xml.Serialization;
using System;

partial class NativeAngularDirectionHandle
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

partial class ModelObserverHandle10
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

partial class ArrowDirectionValuesObserver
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

partial class AngularDirectionObserver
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

partial class NativeArrowDirectionHandle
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

internal partial class Module1
{
    internal static unsafe void ResetNativeAngularDirectionHandle(global::NativeInterop.OpaqueBlock43* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserverHandle10(global::NativeInterop.NativeRecord120* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetArrowDirectionValuesObserver(global::NativeInterop.NativeRecord040* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetAngularDirectionObserver(global::NativeInterop.NativeRecord118* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeArrowDirectionHandle(global::NativeInterop.OpaqueBlock45* cell)
    {
        ClearSlot(cell);
    }

}

namespace ManagedUI.Interop
{
    partial class NativeViewModelBase11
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
    partial class ArrowDirectionValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> collection, global::NativeInterop.OpaqueBlock96* spValue)
        {
            collection.Add((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> collection, global::NativeInterop.OpaqueBlock96* spValue)
        {
            collection.Remove((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection)global::Module1.ReadCollectionValue(spValue));
        }
    }
}

namespace ManagedUI.Interop
{
    partial class LeaderStyleValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> collection, global::NativeInterop.OpaqueBlock98* spValue)
        {
            collection.Add((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> collection, global::NativeInterop.OpaqueBlock98* spValue)
        {
            collection.Remove((global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
