using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using System.Xml.Serialization;
using System;

namespace ManagedUI.Interop
{
    partial class DraftManagerModelHandle
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class DraftManagerModelObserver
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class EditableDraftMethodHandle
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class EditableDraftMethodObserver
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeModel(global::NativeInterop.NativeCellOnyx* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserver(global::NativeInterop.NativeBlock023* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetEditableDraftMethod(global::NativeInterop.NativeCellMaple* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetEditableDraftMethodObserver(global::NativeInterop.NativeBlock021* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class EditableDraftMethodHandle
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseManaged()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class EditableDraftMethodObserver
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseManaged()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class DraftManagerModelObserver
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseManaged()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class DraftManagerModelHandle
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseManaged()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

namespace ManagedUI.Interop
{
    partial class ValidatingViewModelBase2
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void ReleaseManaged()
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
    partial class ViewModelBase3
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void ReleaseManaged()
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
    partial class EditableEnumValue
    {
        protected unsafe EditableEnumValue(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* value)
            : base(value)
        {
            m_AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock113* spValue)
        {
            collection.Add((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock113* spValue)
        {
            collection.Remove((ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
