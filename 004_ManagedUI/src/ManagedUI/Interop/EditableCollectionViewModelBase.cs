namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using static ZENVEVEL.Interop.SurfaceFilletToPlaneManagerViewModel;

    /// <summary>
    /// Base class for EditableValueViewModel-types
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableCollectionViewModelBase : ManagedUI.Interop.PropertyViewModelBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// State-information reading whether Dispose has been already called
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Public property, property for command for EnterKeyCommand
        /// </summary>
        private ICommand m_EnterKeyCommand;
        /// <summary>
        /// Public property, property for command for DeleteCommand
        /// </summary>
        private ICommand m_DeleteCommand;

        /// <summary>
        /// Current choice of whether the original surfaces are deleted or kept; the DebuggerDisplay
        /// text is built from it.
        /// </summary>
        private OriginalSurfaceMethod m_Value;
        /// <summary>
        /// Standard choices offered to the user; the setter replaces the collection reference
        /// without raising a change notification.
        /// </summary>
        private ObservableCollection<OriginalSurfaceMethod> m_StandardValues;

        /// <summary>
        /// Recently used choices, shown alongside the standard values when UseRecentValues is set.
        /// </summary>
        private ObservableCollection<OriginalSurfaceMethod> m_RecentValues;

        /// <summary>
        /// Observer to watch our standard values
        /// </summary>
        private readonly NativeObserverHandle m_spStandardValuesObserver;

        /// <summary>
        /// Observer to watch our recent values
        /// </summary>
        private readonly NativeObserverHandle m_spRecentValuesObserver;
        #endregion

        #region Methods

        /// <summary>
        /// Method handling the implementation on adding a value to an observable collection
        /// </summary>
        /// <param name="collection">The observable collection to add the value to</param>
        /// <param name="spValue">The value to add to the collection</param>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, global::NativeInterop.OpaqueBlock123* spValue);

        /// <summary>
        /// Method handling the implementation on removing a value from an observable collection
        /// </summary>
        /// <param name="collection">The observable collection to remove the value from</param>
        /// <param name="spValue">The value to remove from the collection</param>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, global::NativeInterop.OpaqueBlock123* spValue);

        /// <summary>
        /// Releases the native observer members and marks the instance as disposed
        /// </summary>
        private unsafe void DestroyMembers()
        {
            // Each observer is destroyed in place before its handle is reset, so the handle still
            // refers to the native object when DestroyObserver reads it; the reset then deletes it.
            global::Module1.DestroyObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset(null);
            // The recent-values observer is released the same way and in the same order as the
            // standard-values observer.
            global::Module1.DestroyObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset(null);
            
            // The disposed flag is set only after both observers are released, so a throw from the
            // native delete leaves the instance not marked as disposed.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Public property, property for command for EnterKeyCommand
        /// </summary>
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }
        /// <summary>
        /// Public property, destroy method of the EnterKeyCommand property
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Flags that a property is being torn down, so code reacting to the change
            // notification below can tell teardown from an ordinary edit.
            m_InPropertyDestroyer = true;
            // The command is kept in a local so the field can be cleared and bindings told before
            // the old command is disposed; bindings then never see a disposed command.
            ICommand oEnterKeyCommandSaved = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged(nameof(EnterKeyCommand));
            // Commands that do not implement IDisposable are simply dropped.
            if (oEnterKeyCommandSaved is IDisposable)
            {
                (oEnterKeyCommandSaved as IDisposable).Dispose();

            }
            // Keeps this instance reachable until teardown has finished, so it cannot be finalized
            // while the change notification is still running.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Public property, property for command for DeleteCommand
        /// </summary>
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        /// <summary>
        /// Provides access to the value
        /// </summary>
        [Category("EditableValue")]
        public virtual OriginalSurfaceMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // No change notification is raised here; a bound view does not refresh when this
                // setter runs.
                m_Value = value;
            }
        }
        /// <summary>
        /// Get/Set the enabled state of the parameter
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Provides access to the readonly state
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Provides access to the hard-locked state
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Provides access to the soft-locked state
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Used to determine whether the client recognizes a syntax error within the entered input
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Determines whether the represented value is filled
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Provides access to the standard-value collection
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<OriginalSurfaceMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }
        [Category("EditableValue")]
        public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Provides access to the recent-value collection
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<OriginalSurfaceMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }
        /// <summary>
        /// Shown by the debugger through the DebuggerDisplay attribute on the class, as the current
        /// value wrapped in braces, for example "{Keep}".
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string closing = "}";
                // Value is an enum, so ToString gives the member name, or the number if it has no
                // name.
                string opening = "{" + Value.ToString();
                string combined = opening + closing;
                String result = combined;
                GC.KeepAlive(this);
                return result;
            }
        } // DebuggerDisplay

        #endregion

        /// <summary>
        /// The override of the original dispose to ensure all special SMARTPTR-members to be properly freed too
        /// </summary>
        /// <param name="disposing">State-information indicating whether to dispose  all members.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed members are only touched on the disposing path; the finalizer path goes
            // straight to the base.
            if (disposing)
            {
                // Each cleanup step sits in its own try/finally, so a throw in one step does not
                // stop the later steps from running.
                try
                {
                    // The native observers are deleted first, while their handles still refer to
                    // them; the handles are disposed further down.
                    DestroyMembers();
                }
                finally
                {
                    try
                    {
                        // The base is disposed before the observer handles, so base teardown runs
                        // while the handles are still alive.
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The recent-values handle is disposed before the standard-values handle,
                        // the reverse of the order DestroyMembers uses.
                        try
                        {
                            (m_spRecentValuesObserver as IDisposable).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                (m_spStandardValuesObserver as IDisposable).Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path nothing is cleaned up here; the empty try keeps this
                // branch the same shape as the one above.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    } //EditableCollectionViewModelBase
}   //Interop
