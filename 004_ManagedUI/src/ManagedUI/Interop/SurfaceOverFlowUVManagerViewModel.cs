/*
 * Managed view models that wrap a native editable geometry-type value and a command dialog. They
 * report PropertyChanged and ErrorsChanged through per-instance locked event accessors, and they
 * expose ICommand objects, the current enum value and standard and recent value collections. Each
 * Destroy*Property method clears its command field, raises PropertyChanged for it, then disposes
 * the old command if it is IDisposable. Disposal runs down the class chain, with each override
 * doing its own work and then calling base.Dispose, so native observers and handles are released
 * in a fixed order. Many members end with GC.KeepAlive(this), which keeps the instance, and the
 * native wrappers it holds, reachable until the call is done.
 */
#pragma warning disable 0108 // hide inherited member

namespace ManagedUI.Interop
{
#pragma warning restore 0108
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel4 : IViewModelBase, global::System.IDisposable
    {
        #region Event Handling
        /// <summary>
        /// Multicast backing delegate for PropertyChanged; it is null while there are no
        /// subscribers, and the add and remove accessors below rebuild it.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _m_PropertyChanged;

        /// <summary>
        /// Occurs when a property value changed.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this for the whole call. Two threads
            // adding or removing at once therefore cannot both read the old delegate and lose one
            // subscriber when they write back.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(_m_PropertyChanged, value);
                // Keeps the instance reachable until the new delegate is stored, so neither it nor
                // the native wrappers it holds can be finalized during the call.
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last occurrence of the handler. Removing a handler
                // that was never added leaves the list unchanged, and removing the only one leaves
                // the field null.
                _m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(_m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copying the field to a local before the null check means that if another thread
            // removes the last handler between the check and the Invoke, this call uses the
            // snapshot and cannot throw NullReferenceException.
            var handler = _m_PropertyChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the calling thread in subscription order. An
                // exception from one stops the later handlers and propagates to whoever raised the
                // event.
                handler.Invoke(sender, args);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged-Event for a specific property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this and the name is passed unchanged. By the
            // INotifyPropertyChanged convention, a null or empty name tells listeners that all
            // properties changed.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True if this object or any object in its object-tree has at least one error.
        /// </summary>
        virtual public bool HasErrors { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; }

        /// <summary>
        /// Backing delegate for ErrorsChanged, kept in the same way as the PropertyChanged one
        /// above: null when empty and rebuilt under the instance lock.
        /// </summary>
        private event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> _m_ErrorsChanged;

        /// <summary>
        /// Occurs when the validation errors have changed for a property or for the object itself.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(_m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(_m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Takes the same snapshot as raise_PropertyChanged, so a concurrent unsubscribe cannot
            // make the Invoke fail on null.
            var handler = _m_ErrorsChanged;
            if (handler != null)
            {
                handler.Invoke(sender, args);
            }
        }

        /// <summary>
        /// Raises the ErrorChanged-Event for a specific property
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            // By the INotifyDataErrorInfo convention, a null or empty name reports errors on the
            // object itself rather than on one property.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        #endregion Event Handling

        #region Native Access
        public static string IsInvalidPropertyName;

        /// <summary>
        /// True if the wrapped validation object is not valid.
        /// </summary>
        public bool IsInvalid { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; }

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Automatically generated property that returns the raw native handle of the viewmodel.
        /// </summary>
        /// <value>Returns the raw native viewmodel handle.</value>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISurfaceOverflowUVManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // KeepAlive covers only reading the pointer. A caller that keeps using the
                // returned native pointer has to keep this object reachable itself, or the handle
                // could be finalized under it.
                var result = m_spNativeModel.GetModelPointer();
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        #endregion Native Access

        #region Destructor
        // Register additional destructor helper functions for method/event handlers and properties.
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // A destroyer is added only when it is not already in the invocation list, which
            // compares delegates by target and method. Registering A, then B, then A again leaves
            // the list as A, B. When the field is still null, the check is skipped and the first
            // destroyer is stored.
            if (this.m_PropertyDestroyer == null || global::System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Combining with a null first operand returns the destroyer alone, so the first
                // registration needs no special case.
                this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Model observer owned by this instance; Dispose(true) disposes it after pvt_do_Dispose
        /// and before the native model handle.
        /// </summary>
        private readonly global::NativeModelObserver2 m_spModelObserver;
        /// <summary>
        /// Handle to the native model. RawNativeModel reads its pointer, and Dispose(true) disposes
        /// it last.
        /// </summary>
        protected readonly global::NativeModelHandle5 m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by every Destroy*Property method before it clears its command field.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Private, so each class in the chain that declares its own m_IsDisposed keeps a separate
        /// flag; setting one does not set the others.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast list of destroyer actions built by RegisterPropertyDestroyer; it stays null
        /// until the first registration.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;

        /// <summary>
        /// Cleans up observers and native resources of this instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false (the finalizer path), nothing happens here. The observer and
            // handle wrappers have their own finalizers that release their native parts.
            if (disposing)
            {
            // The nested try/finally chain makes each later step run even if an earlier one
            // throws. If several steps throw, the exception from the last failing step is the one
            // that propagates.
            try
            {
                this.pvt_do_Dispose();
            }
            finally
            {
                try
                {
                    // The order is pvt_do_Dispose, then the model observer, then the native model
                    // handle.
                    this.m_spModelObserver.Dispose();
                }
                finally
                {
                    try
                    {
                        this.m_spNativeModel.Dispose();
                    }
                    finally
                    {
                    }
                }
            }
            }
        }

        /// <summary>
        /// Cleans up observers and native resources of this instance.
        /// </summary>
        public void Dispose()
        {
            // If Dispose(true) throws, SuppressFinalize is skipped, so the finalizers of the held
            // wrappers can still run later.
            this.Dispose(true);
            // Stops the runtime from finalizing this object after an explicit dispose.
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        #endregion Destructor
    }
}

namespace ManagedUI.Interop
{
    [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract partial class EditableGeometryTypeValue : global::ManagedUI.Interop.NativeModelViewModel4, global::System.IDisposable
    {
        #region Destructor
        /// <summary>
        /// Observer for the standard values; pvt_do_Dispose detaches and resets it first, and
        /// Dispose(true) disposes it last of all.
        /// </summary>
        private readonly global::NativeValuesObserver m_spStandardValuesObserver;
        /// <summary>
        /// Observer for the recent values. pvt_do_Dispose detaches and resets it second, but
        /// Dispose(true) disposes it before the standard values observer.
        /// </summary>
        private readonly global::NativeValuesObserver m_spRecentValuesObserver;

        /// <summary>
        /// Hands each values observer to DetachEditableGeometryTypeValueObserver and then resets it, standard values first and then
        /// recent values.
        /// </summary>
        private unsafe void pvt_do_Dispose()
        {
            // Reads this class's own m_IsDisposed, not the private flag of the same name in
            // NativeModelViewModel4.
            if (this.m_IsDisposed)
            {
                return;
            }
            // Each observer's pointer is passed to DetachEditableGeometryTypeValueObserver before reset; reset comes second.
            global::Module1.DetachEditableGeometryTypeValueObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            global::Module1.DetachEditableGeometryTypeValueObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            // Sets the flag once; a later call returns before the steps above.
            if (!this.m_IsDisposed)
            {
               this.m_IsDisposed = true;
            }
        }
        #endregion Destructor
    } // End of public partial class EditableGeometryTypeValue
} // End of namespace ManagedUI.Interop

namespace ZENVEVEL.ViewModels
{
    public partial class CommandDialogViewModel2
    {
        #region Destructor
        /// <summary>
        /// Private, so it is separate from any flag declared in the base classes.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// Cleans up observers and native resources of this instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The flag is set before the base dispose runs, so it is already true even if the
                // base throws.
                if (!this.m_IsDisposed)
                {
                   this.m_IsDisposed = true;
                }
                // Putting the base call in the finally of an empty try places it in a finally
                // region. On .NET Framework a thread abort waits until such a region finishes, so
                // the base cleanup is not cut off partway.
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                // Finalizer path: this class does nothing itself and only forwards to the base
                // with false.
                try
                {
                }
                finally
                {

                       base.Dispose(false);
                }
    
            }
        }
        #endregion Destructor
    } // End of public partial class CommandDialogViewModel2
} // End of namespace ZENVEVEL.ViewModels

namespace ManagedUI.Interop
{
    public abstract partial class EditableGeometryTypeValue : global::ManagedUI.Interop.NativeModelViewModel4
    {
        #region Native Access
        /// <summary>
        /// Returns the command object handling <see>EnterKeyCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("EnterKeyCommand")]
        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>EnterKeyCommandProperty</see>
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // The steps are: mark the flag, take the old command, clear the field, notify, then
            // dispose. Because the field is null before PropertyChanged fires, a listener that
            // reads EnterKeyCommand during the notification gets null.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            // Commands that do not implement IDisposable are only dropped; nothing else releases
            // them here.
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Abstract, so every concrete subclass has to implement both. Each takes the target
        /// collection and a raw native pointer for the value.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockCedar* spValue);
        protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockCedar* spValue);

        private System.Windows.Input.ICommand m_EnterKeyCommand;

        /// <summary>
        /// Returns the command object handling <see>DeleteCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        [global::System.ComponentModel.DisplayName("DeleteCommand")]
        public global::System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        private System.Windows.Input.ICommand m_DeleteCommand;

        /// <summary>
        /// Property to access/store the current value.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                // The setter only stores the value; it raises no PropertyChanged.
                this.m_Value = value;
            }
        }

        private ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType m_Value;

        /// <summary>
        /// MarshalAs U1 marshals these bools as a single byte for native callers. As
        /// auto-properties, they start false and their setters raise no notification.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsEnabled { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsReadOnly { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsHardLocked { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsSoftLocked { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool HasSyntaxError { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool HasValue { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            // Replaces the whole collection reference, null included, without raising
            // PropertyChanged. Listeners still bound to the old collection keep watching it.
            set
            {
                this.m_StandardValues = value;
            }
        }

        private global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> m_StandardValues;

        [global::System.ComponentModel.Category("EditableValue")]
        public bool UseRecentValues { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }

        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> RecentValues
        {
            get
            {
                return this.m_RecentValues;
            }
            // Same as StandardValues: the reference is swapped without notification, so any
            // CollectionChanged handlers stay on the old instance.
            set
            {
                this.m_RecentValues = value;
            }
        }

        private global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> m_RecentValues;

        protected virtual string DebuggerDisplay
        {
            get
            {
                // GeometryType is an enum, so ToString gives the member name or, for an undefined
                // value such as 7, the number. The result is "{Name}" or "{7}". Value is virtual,
                // so a subclass override is the one read.
                return "{"+ Value.ToString() +"}";
            }
        }
        #endregion Native Access

        #region Destructor
        /// <summary>
        /// Read by pvt_do_Dispose. It is separate from the base class flag and from
        /// AssignableGeometryTypeValue's own flag.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Cleans up observers and native resources of this instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
            // Order for disposing true: detach and reset the observers, run base.Dispose(true),
            // dispose the recent values observer, then dispose the standard values observer. Each
            // step sits in the finally of the one before it, so a throw does not skip the later
            // steps.
            try
            {
                this.pvt_do_Dispose();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        this.m_spRecentValuesObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spStandardValuesObserver.Dispose();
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
                // On the finalizer path the values observers are not touched here, because they
                // have finalizers of their own; the call only forwards to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
    
            }
        }
        #endregion Destructor
    } // End of public partial class EditableGeometryTypeValue
} // End of namespace ManagedUI.Interop

namespace ManagedUI.Interop
{
    public partial class AssignableGeometryTypeValue : global::ManagedUI.Interop.EditableGeometryTypeValue
    {
        #region Native Access
        /// <summary>
        /// Returns the command object handling <see>AssignValueCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("AssignValueCommand")]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>AssignValueCommandProperty</see>
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // The same clear, notify, dispose sequence as DestroyEnterKeyCommandProperty, applied
            // to the assign command.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        private System.Windows.Input.ICommand m_AssignValueCommand;

        /// <summary>
        /// Property to access/store the current value.
        /// </summary>
        public override ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType Value { get; set; }

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numeric strings and comma-separated names.
        /// "2" yields value 2 even if no member has it, while null throws ArgumentNullException and
        /// an unknown name throws ArgumentException.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // Assigns through the virtual Value, which here is the auto-property override and not
            // the base's m_Value field.
            this.Value = (ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType)global::System.Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType), value);
            global::System.GC.KeepAlive(this);
        }
        #endregion Native Access

        #region Destructor
        /// <summary>
        /// This class's own private flag; setting it does not mark the base classes as disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Cleans up observers and native resources of this instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting the flag sits in the try, so base.Dispose(true) in the finally runs
                    // even if this part throws.
                    if (!this.m_IsDisposed)
                    {
                       this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // Finalizer path: there is nothing to release at this level, so the call goes
                    // straight to the base.
                    base.Dispose(false);
                }
            }
        }
        #endregion Destructor
    } // End of public partial class AssignableGeometryTypeValue
} // End of namespace ManagedUI.Interop

namespace ZENVEVEL.ViewModels
{
    public partial class CommandDialogViewModel2 : global::ManagedUI.Interop.NativeModelBase, global::System.IDisposable
    {
        #region Native Access
        /// <summary>
        /// Returns the command object handling <see>OKCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>OKCommandProperty</see>
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Marks the flag, clears m_OKCommand before raising PropertyChanged so readers see
            // null, then disposes the old command if it is IDisposable.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        private System.Windows.Input.ICommand m_OKCommand;

        /// <summary>
        /// Returns the command object handling <see>ApplyCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("ApplyCommand")]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>ApplyCommandProperty</see>
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            // Same order as DestroyOKCommandProperty, applied to the apply command.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        private System.Windows.Input.ICommand m_ApplyCommand;

        /// <summary>
        /// Returns the command object handling <see>CancelCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>CancelCommandProperty</see>
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            // Same order as DestroyOKCommandProperty, applied to the cancel command.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        private System.Windows.Input.ICommand m_CancelCommand;

        /// <summary>
        /// Returns the command object handling <see>HelpCommandProperty</see>
        /// </summary>
        [global::System.ComponentModel.DisplayName("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Destroys the command object handling <see>HelpCommandProperty</see>
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // Same order as DestroyOKCommandProperty, applied to the help command.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand destroyValue = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            global::System.IDisposable destroyed = destroyValue as global::System.IDisposable;
            if(destroyed != null)
            {
                destroyed.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        private System.Windows.Input.ICommand m_HelpCommand;
        #endregion Native Access
    } // End of public partial class CommandDialogViewModel2
} // End of namespace ZENVEVEL.ViewModels
