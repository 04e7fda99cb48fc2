using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ManagedUI.Interop
{
    partial class OffsetDirectionEditor
    {
        /// <summary>
        /// The value is the host's; its assign command parses a name into it, and its destroyer
        /// releases the command at Dispose.
        /// </summary>
        public unsafe OffsetDirectionEditor(IWireframeLineNormalChainManager.IEditableOffsetDirection* value)
            : base(value)
        {
            m_AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> collection, NativeInterop.NativeBlockRaven* spValue)
        {
            collection.Add((ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> collection, NativeInterop.NativeBlockRaven* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
