/*
 * An abstract editable view model for one offset-direction enum value, built on
 * EditableOffsetDirectionViewModel2, adding the current value, a set of Boolean state flags, lists
 * of standard and recent values, and Enter-key and delete commands. It holds two native collection
 * observer handles, one for the standard values and one for the recent values. Subclasses decide,
 * through AddCollectionValue and RemoveCollectionValue, how a native value enters or leaves a
 * list. Teardown runs through Dispose(true): OnDispose detaches and resets both observers, the
 * base class then disposes its own handles, and only after that are the two observer handle
 * objects disposed.
 */
namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier shows the DebuggerDisplay string without surrounding quotes, so a Value of
    /// Normal appears in the debugger as {Normal}.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableOffsetDirectionBase : global::ManagedUI.Interop.EditableOffsetDirectionViewModel2, global::System.IDisposable
    {
        /// <summary>
        /// Set by OnDispose after both observers are detached and reset. It is private to this
        /// class and separate from the same-named fields in the base class and in
        /// AssignableOffsetDirectionValue.
        /// </summary>
        private bool m_IsDisposed;
        private global::System.Windows.Input.ICommand m_EnterKeyCommand;
        private global::System.Windows.Input.ICommand m_DeleteCommand;
        /// <summary>
        /// Backing store for the base Value accessors. AssignableOffsetDirectionValue overrides
        /// Value with its own auto-property, so its Value does not read or write this field.
        /// </summary>
        private global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection m_Value;
        /// <summary>
        /// Backing list for StandardValues. Its setter swaps the reference without raising
        /// PropertyChanged.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> m_StandardValues;
        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> m_RecentValues;
        /// <summary>
        /// Readonly, so the handle object lives as long as the instance. OnDispose detaches and
        /// resets it, and Dispose(true) disposes the handle object itself as the very last step.
        /// </summary>
        private readonly global::NativeCollectionObserverHandle2 m_spStandardValuesObserver;
        /// <summary>
        /// The recent-values counterpart of m_spStandardValuesObserver. OnDispose handles it
        /// second, and Dispose(true) disposes it before the standard-values handle.
        /// </summary>
        private readonly global::NativeCollectionObserverHandle2 m_spRecentValuesObserver;
        
        /// <summary>
        /// Each subclass implements this to turn the native value at spValue into an entry in the
        /// given collection. The pointer is raw, so it is only usable while the native value it
        /// points to is alive.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> collection, global::NativeInterop.NativeBlockTundra* spValue);
        
        /// <summary>
        /// Counterpart of AddCollectionValue: it takes the entry matching the native value at
        /// spValue out of the given collection.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> collection, global::NativeInterop.NativeBlockTundra* spValue);
        
        /// <summary>
        /// Each observer goes through DetachEditableOffsetDirectionBaseObserver first and reset second, so its pointer is still valid
        /// while DetachEditableOffsetDirectionBaseObserver uses it.
        /// </summary>
        private unsafe void OnDispose()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // op_MemberSelection dereferences the handle's stored pointer and passes that address
            // to the Module1 detach routine. The standard-values observer is finished completely
            // before the recent-values observer starts.
            global::Module1.DetachEditableOffsetDirectionBaseObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::Module1.DetachEditableOffsetDirectionBaseObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // A second call returns at this flag before DetachEditableOffsetDirectionBaseObserver and reset.
            if (!m_IsDisposed)
            {
                // If a detach or reset call throws, this line is never reached. The flag then
                // stays false, and a later call runs the whole sequence again.
                m_IsDisposed = true;
            }
        }
        
        /// <summary>
        /// It has no setter, so outside code can only read the command.
        /// DestroyEnterKeyCommandProperty is what clears it.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        [global::System.ComponentModel.DisplayName(displayName:"EnterKeyCommand")]
        public global::System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_EnterKeyCommand;
            }
        }
        
        /// <summary>
        /// Fixed order: the field is nulled and PropertyChanged is raised before the old command is
        /// disposed. Listeners that re-read EnterKeyCommand during the notification therefore get
        /// null, never a disposed command. m_InPropertyDestroyer is set to true first and is not
        /// reset here.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_EnterKeyCommand;
            m_EnterKeyCommand = (global::System.Windows.Input.ICommand)null;
            RaisePropertyChanged("EnterKeyCommand");
            // The as-cast yields null both for a command that does not implement IDisposable and
            // for a field that was already null, so either case skips the Dispose call.
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this instance reachable until the end of the method, so it cannot be finalized
            // while the destroy sequence is still running.
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>
        /// Exposed read-only. Unlike EnterKeyCommand, it has no matching Destroy method in this
        /// class.
        /// </summary>
        [global::System.ComponentModel.DisplayName(displayName:"DeleteCommand")]
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_DeleteCommand;
            }
        }
        
        /// <summary>
        /// Virtual so that subclasses can replace the storage. The base setter only stores the
        /// value and raises no PropertyChanged.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public virtual global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection Value
        {
            get
            {
                return (global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)m_Value;
            }
            
            set
            {
                m_Value = value;
            }
        }
        
        /// <summary>
        /// A plain auto-property. MarshalAs U1 on the accessors makes the Boolean cross to native
        /// code as a single byte; every flag below is declared the same way.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean IsEnabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean IsReadOnly
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean IsHardLocked
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean IsSoftLocked
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean HasSyntaxError
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        /// <summary>
        /// Stored separately from Value. Nothing here links HasValue to m_Value, so Value still
        /// returns an enum member while HasValue is false.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean HasValue
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        /// <summary>
        /// The getter returns the stored reference itself. Callers that add to or remove from the
        /// list change this instance's data directly.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> StandardValues
        {
            get
            {
                return (global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection>)m_StandardValues;
            }
            
            set
            {
                m_StandardValues = value;
            }
        }
        
        /// <summary>
        /// UseRecentValues and CanRemoveRecentValues are stored independently of RecentValues.
        /// Setting them does not change the list.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean UseRecentValues
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Boolean CanRemoveRecentValues
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        /// <summary>
        /// As with StandardValues, the setter replaces the reference without notification. The
        /// native recent-values observer is a separate object, and swapping the list does not touch
        /// it.
        /// </summary>
        [global::System.ComponentModel.Category(category:"EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection> RecentValues
        {
            get
            {
                return (global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection>)m_RecentValues;
            }
            
            set
            {
                m_RecentValues = value;
            }
        }
        
        /// <summary>
        /// Value is boxed as Enum so that ToString returns the member name, or the number when no
        /// named member matches; for Normal the result is {Normal}. It is virtual so subclasses can
        /// show more in the debugger.
        /// </summary>
        protected virtual global::System.String DebuggerDisplay
        {
            get
            {
                global::System.Enum direction = (global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)Value;
                global::System.String name = direction.ToString();
                global::System.String display = global::System.String.Concat(global::System.String.Concat("{", name), "}");
                global::System.GC.KeepAlive(obj:this);
                return display;
            }
        }
        
        /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
        /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is true, the steps run as nested try/finally blocks, so each later
            // step still runs if an earlier one throws. The order is: OnDispose here, then the
            // base Dispose(true), then the recent-values handle, then the standard-values handle.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The two observer handles are disposed only after OnDispose has already
                        // detached and reset them through op_MemberSelection and reset.
                        try
                        {
                            ((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path nothing is released here. Only base.Dispose(false) runs,
                // and in EditableOffsetDirectionViewModel2 that branch does nothing.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
