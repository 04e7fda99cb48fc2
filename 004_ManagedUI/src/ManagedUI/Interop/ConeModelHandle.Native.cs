using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

partial class ValueCollectionObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

partial class ConeModelHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

partial class ConeModelObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetValueCollectionObserver(global::NativeInterop.NativeRecord052* cell)
    {
        ResetObserverCell(cell);
    }

    internal static unsafe void ResetConeModel(global::NativeInterop.OpaqueBlock75* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetConeModelObserver(global::NativeInterop.NativeBlock005* cell)
    {
        ResetObserverCell(cell);
    }

}

namespace ManagedUI.Interop
{
    partial class NativeConeViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void ReleaseResources()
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
    partial class EditableEnumViewModel
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> collection, NativeInterop.OpaqueBlock108* spValue)
        {
            collection.Add((ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> collection, NativeInterop.OpaqueBlock108* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
