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
using global::CNCSoftware.MVVM;
using global::MCCoreBase.ViewModels.Entity;
using global::ManagedUI.Interop;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Globalization;
using global::System.Linq;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Text;
using global::System.Windows.Data;
using global::System;
using global::ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    partial class ViewModelBase4
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void InvokeEmitFinalize()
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
    partial class EditableEnumViewModel3
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, NativeInterop.OpaqueBlock121* spValue)
        {
            collection.Add((OriginalSurfaceMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, NativeInterop.OpaqueBlock121* spValue)
        {
            collection.Remove((OriginalSurfaceMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
