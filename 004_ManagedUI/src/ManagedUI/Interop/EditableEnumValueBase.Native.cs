using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;
using static System.Enum;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    partial class EditableEnumValueBase
    {
        /// <summary>
        /// Reads and sets the host's enum value; AssignValueCommand parses its name into it and is
        /// cleared by its destroyer at release.
        /// </summary>
        protected unsafe EditableEnumValueBase(IEditableEnum* value)
            : base(value)
        {
            m_AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
            RegisterCommandDestroyer(command => DestroyAssignValueCommandProperty());
        }

        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue)
        {
            collection.Add((WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue)
        {
            collection.Remove((WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
