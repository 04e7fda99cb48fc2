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
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class ConeModelHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe ConeModelHandle(IPrimitiveConeManager* manager)
    {
        pPtr = (NativeInterop.OpaqueBlock75*)global::Module1.@new((ulong)sizeof(NativeInterop.OpaqueBlock75));
        *(IPrimitiveConeManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ConeModelObserver
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ConeModelObserver(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock005*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock005));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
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

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetValueCollectionObserver(global::NativeInterop.NativeRecord052* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetConeModel(global::NativeInterop.OpaqueBlock75* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetConeModelObserver(global::NativeInterop.NativeBlock005* cell)
    {
        ResetObserverSlot(cell, null);
    }

}

namespace ManagedUI.Interop
{
    partial class NativeConeViewModelBase
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeConeViewModelBase(IPrimitiveConeManager* manager)
        {
            m_spNativeModel = new ConeModelHandle(manager);
            m_spModelObserver = new ConeModelObserver(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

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

        /// <summary>
        /// The registrations the ZENVEVEL.Interop dialogs make: each setter is called with null on
        /// disposal, which clears its property and disposes the old value.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            RegisterPropertyDestroyer(() => setter(null));
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            RegisterPropertyDestroyer(() => setter(null));
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            RegisterPropertyDestroyer(() => setter(null));
        }
    }

    partial class PushPullMethodViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered.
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
