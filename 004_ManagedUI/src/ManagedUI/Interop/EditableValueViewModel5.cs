namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Input;

    /// <summary>
    /// Represents the editable value view model for a direction method of the surface trim to plane manager.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel5 : EditableViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod _Value;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> _StandardValues;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> _RecentValues;

        readonly NativeValuesObserver2 m_spStandardValuesObserver;

        readonly NativeValuesObserver2 m_spRecentValuesObserver;

        /// <summary>
        /// When implemented in a derived observer, adds a value to the collection of possible values.
        /// </summary>
        /// <param name="collection">The name of the collection to be added. <c>StandardValues</c> or <c>RecentValues</c>.</param>
        /// <param name="spValue">Value that is added to the collection.</param>
        /// <remarks>This method is called by OnStandardValuesAdded or OnRecentValueAdded to actually add the value to the collection.</remarks>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> collection, NativeInterop.NativeBlockKestrel* spValue);

        /// <summary>
        /// When implemented in a derived observer, removes the value from the collection of possible values.
        /// </summary>
        /// <param name="collection">The name of the collection to be added. <c>StandardValues</c> or <c>RecentValues</c>.</param>
        /// <param name="spValue">Value that is removed from the collection.</param>
        /// <remarks>This method is called by OnStandardValuesRemoved or OnRecentValueRemoved to actually remove the value from the collection.</remarks>
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> collection, NativeInterop.NativeBlockKestrel* spValue);

        // IEditableValueImplementation Destructor
        private unsafe void Dispose_IEditableValueImplementation_()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // The observers are detached from the native module before their pointers are reset,
            // so the module never calls back into an observer that has already been released.
            Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());

            // Resetting releases the native observer but keeps this wrapper alive; the wrapper
            // itself is disposed later in Dispose.
            m_spStandardValuesObserver.reset();

            Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());

            m_spRecentValuesObserver.reset();

            // The flag is set even when detach or reset throws only if control reaches here; an
            // exception above leaves it false.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Part of the native code for initializing elements, called during construction.
        /// </summary>
        private void Init_IEditableValueImplementation_()
        {
        }

        /// <summary>
        /// Read-only to bindings; the field is assigned and cleared only inside this class
        /// hierarchy.
        /// </summary>
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        // EnterKeyCommand  Destructor
        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a property destroyer is running, so code reacting to the change
            // notification can tell teardown from a normal update.
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_EnterKeyCommand;

            m_EnterKeyCommand = null;

            // Bindings are notified while the field is already null, so they drop the command
            // before it is disposed below.
            RaisePropertyChanged("EnterKeyCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Derived classes may override this; the enum subclass replaces it with an auto-property,
        /// so _Value is then unused by that type.
        /// </summary>
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        [Category("EditableValue")]
        public bool IsEnabled { get; set; }

        [Category("EditableValue")]
        public bool IsReadOnly { get; set; }

        [Category("EditableValue")]
        public bool IsHardLocked { get; set; }

        [Category("EditableValue")]
        public bool IsSoftLocked { get; set; }

        [Category("EditableValue")]
        public bool HasSyntaxError { get; set; }

        [Category("EditableValue")]
        public bool HasValue { get; set; }

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> StandardValues
        {
            get
            {
                return _StandardValues;
            }

            set
            {
                _StandardValues = value;
            }
        }

        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod> RecentValues
        {
            get
            {
                return _RecentValues;
            }

            set
            {
                _RecentValues = value;
            }
        }

        /// <summary>
        /// Gets the debugger display.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                // Braces wrap the enum name, for example "{Opposite}", so the debugger shows the
                // current direction without quotes.
                return "{" + this.Value.ToString() + "}";
            }
        }
      
        // Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose touches native observers; the finalizer path skips them
            // because another thread may own them.
            if (disposing)
            {
                // Nested try/finally blocks keep the base dispose and both observer disposals
                // running even when an earlier step throws.
                try { Dispose_IEditableValueImplementation_(); }
                finally
                {
                    // Dispose base class
                    try {  base.Dispose(true);  }  // Generate code to call virtual methods of managed base class
                    finally
                    {
                        // Dispose Aggregates
                        try { m_spRecentValuesObserver.Dispose(); }
                        finally  { m_spStandardValuesObserver.Dispose(); }
                    }                   
                }
            }
            else
            {
                // Native dispose ( CPP heap only ), not in simple types only case
                // Do not dispose children since they might be disposed by another thread.
                try { }  // Do NOT Remove
                finally
                {
                  // The empty try with work in finally keeps this call from being cut short by a
                  // thread abort.
                  base.Dispose(false); // Generate code to call non-virtual methods of managed base class
                }
            }
        }
    }
}
