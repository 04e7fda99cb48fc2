/*
 * Wraps two native editable enum parameters, one of OriginalEntityMethod and one of SelectionType,
 * as data-binding view models with change notification and commands. Each base view model takes a
 * native pointer in its constructor and holds it in a handle. It also registers an observer on the
 * native Model through Module1.ObserveModel, so that each notification surfaces as
 * PropertyChanged("Value"). The input subclasses read and write the enum through RawNativeModel
 * and expose AssignValueCommand, which parses a string into the enum. On Dispose, registered
 * command setters null and dispose their commands, property destroyers run, and the native pointer
 * is reset. The observer handle is disposed next, then the model handle. The two native handle
 * classes read the stored pointer from native storage and route reset and disposal to native and
 * partial hooks.
 */
using ZENVEVEL.Interop;
namespace ManagedUI.Interop {
    
    
    /// <summary>Represents a native instance of OriginalEntityMethod.</summary>
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase5 : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable {
        /// <summary>
        /// Backing delegate for PropertyChanged; the synchronized accessors replace it with a new
        /// combined delegate each time instead of changing it in place, so a raise that has already
        /// copied it keeps a stable invocation list.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        /// <summary>The internal native model instance.</summary>
        protected readonly global::NativeOriginalEntityMethodHandle m_spNativeModel;
        
        /// <summary>
        /// Handle to the observer returned by Module1.ObserveModel in the constructor; Dispose
        /// releases it before m_spNativeModel, so the observer goes before the model it watches.
        /// </summary>
        private readonly global::NativeOriginalEntityMethodObserverHandle m_spModelObserverImpl;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Multicast chain of command setters added by RegisterCommandDestroyer; ReleaseModel
        /// invokes the whole chain once with null and then clears it, so each registered command
        /// property is set to null in registration order.
        /// </summary>
        private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Delegates that ReleaseModel calls through DynamicInvoke with one null argument; each
        /// entry must take exactly one parameter that accepts null, or DynamicInvoke throws and the
        /// remaining entries are skipped.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;
        
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        private void ReleaseModel() {
            global::System.Action<global::System.Windows.Input.ICommand> commandDestroyer;
            commandDestroyer = this.m_CommandDestroyer;
            // Invoking the chain with null runs every registered setter; each sees a non-null
            // current command, stores null, raises PropertyChanged for that command and disposes
            // the old one if it is IDisposable. Clearing the field afterwards makes a second call
            // skip this block.
            if ((commandDestroyer != null)) {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            global::System.Collections.Generic.List<global::System.Delegate>.Enumerator enumerator;
            // A List<T> enumerator throws InvalidOperationException if the list changes, so a
            // destroyer must not add to or remove from m_PropertyDestroyers. With an empty list
            // the first MoveNext returns false and the loop body never runs.
            enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext()) {
                do {
                    global::System.Delegate destroyer;
                    destroyer = enumerator.Current;
                    object[] arguments;
                    arguments = new object[1];
                    arguments[0] = null;
                    // DynamicInvoke binds the single null to the delegate's one parameter at run
                    // time; an exception thrown inside the delegate comes back wrapped in
                    // TargetInvocationException and ends the loop.
                    destroyer.DynamicInvoke(arguments);
                } while (enumerator.MoveNext());
            }
            // Runs after all destroyers, so any destroyer that reads RawNativeModel still gets the
            // pointer the handle held before this reset.
            this.m_spNativeModel.reset();
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        /// <summary>An event raised when a property is changed.</summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent add and remove calls are
            // serialized; Delegate.Combine with a null field simply returns value.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(this.m_PropertyChanged, value)));
                // Keeps this instance reachable until the accessor has finished its work.
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last occurrence of value from the invocation list and
                // returns null once no handler is left, which makes raise_PropertyChanged skip the
                // call.
                this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(this.m_PropertyChanged, value)));
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>Raise the PropertyChanged event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object s, global::System.ComponentModel.PropertyChangedEventArgs e) {
            global::System.ComponentModel.PropertyChangedEventHandler handler;
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            handler = this.m_PropertyChanged;
            if ((handler != null)) {
                handler(s, e);
            }
        }
        
        /// <summary>Raise the PropertyChanged event.</summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            // Always passes this as sender; a null or empty propertyName is passed through
            // unchanged, which bindings treat as every property having changed.
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>Get whether this model currently has one or more errors.</summary>
        public virtual bool HasErrors {
            // MarshalAs U1 makes the getter's bool marshal as a single byte when called across a
            // native boundary.
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        
        /// <summary>An event raised when the validation state of a property is changed.</summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>Raise the ErrorsChanged event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object s, global::System.ComponentModel.DataErrorsChangedEventArgs e) {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler;
            // Same copy-then-invoke pattern as raise_PropertyChanged; within this class only
            // RaiseErrorsChanged raises ErrorsChanged.
            handler = this.m_ErrorsChanged;
            if ((handler != null)) {
                handler(s, e);
            }
        }
        
        /// <summary>Raise the ErrorsChanged event.</summary>
        public void RaiseErrorsChanged(string propertyName) {
            // The property name goes into DataErrorsChangedEventArgs as given; by the
            // INotifyDataErrorInfo convention a null or empty name refers to the whole object.
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of its
        /// model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModelBase5(global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* value) {
            // The list is created first because ReleaseModel enumerates it without a null check.
            this.m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
            // Wraps the caller's pointer; RawNativeModel and ReleaseModel reach the native object
            // only through this handle.
            this.m_spNativeModel = new global::NativeOriginalEntityMethodHandle(value);
            // Registers an observer on the Model inside the native Value. The lambda captures
            // this, so every notification raises PropertyChanged("Value") on this instance and
            // bindings re-read Value, which OriginalEntityMethodInput reads from native memory.
            this.m_spModelObserverImpl = new global::NativeOriginalEntityMethodObserverHandle((global::ManagedUI.Interop.ModelObserverImpl*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        /// <summary>Get the internal native model instance.</summary>
        public unsafe global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* RawNativeModel {
            get {
                // Reads through the handle on every call instead of caching, so after
                // ReleaseModel's reset the getter returns whatever the handle then holds.
                global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* nativeModel = m_spNativeModel.@get();
                // Keeps this instance, and with it the handle, reachable until the pointer has
                // been read.
                global::System.GC.KeepAlive(this);
                return nativeModel;
            }
        }
        
        /// <summary>Register a command to be destroyed when the model is disposed.</summary>
        protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter) {
            // Each call appends, even for the same property. For example, assigning two different
            // non-null commands in turn leaves two setters in the chain; on release the first sets
            // the property to null and the second finds it already null, so ReferenceEquals skips
            // the work.
            this.m_CommandDestroyer = ((global::System.Action<global::System.Windows.Input.ICommand>)(global::System.Delegate.Combine(this.m_CommandDestroyer, setter)));
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // With isDisposing false nothing is released. The nested try/finally blocks dispose
            // the observer handle even if ReleaseModel throws, and the model handle even if the
            // observer's Dispose throws.
            if (isDisposing) {
                try {
                    ReleaseModel();
                }
                finally {
                    try {
                        ((global::System.IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally {
                        try {
                            ((global::System.IDisposable)(this.m_spNativeModel)).Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        /// <summary>Dispose this instance.</summary>
        public void Dispose() {
            // Dispose(true) runs the full teardown before SuppressFinalize stops the runtime from
            // calling a finalizer for this instance.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
    
    /// <summary>Baseclass for params for METHOD OriginalEntityMethod based on native semantic value domain.</summary>
    public abstract class EntityMethodInputBase : global::ManagedUI.Interop.NativeModelViewModelBase5, global::System.IDisposable {

        /// <summary>
        /// Passes the pointer straight to the base, which builds the handles and registers the
        /// observer before any field of this class is used.
        /// </summary>
        protected unsafe EntityMethodInputBase(global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* value)
            : base(value) {
        }
        /// <summary>
        /// Backing field for EnterKeyCommand; only the private setter writes it.
        /// </summary>
        private global::System.Windows.Input.ICommand m_EnterKeyCommand;
        
        /// <summary>
        /// Where a subclass overrides Value, as OriginalEntityMethodInput does, reads and writes
        /// bypass this field.
        /// </summary>
        private global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod m_Value;
        
        /// <summary>Command to set this param to value 'EnterKey'.</summary>
        [global::System.ComponentModel.DisplayNameAttribute("EnterKey")]
        public global::System.Windows.Input.ICommand EnterKeyCommand {
            get {
                return this.m_EnterKeyCommand;
            }
            private set {
                // A non-null command registers a setter so ReleaseModel later sets this property
                // back to null; assigning null registers nothing, so the release call does not add
                // to the chain it is running.
                if ((value != null)) {
                    this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
                }
                global::System.Windows.Input.ICommand current;
                current = this.m_EnterKeyCommand;
                // Reference equality, not Equals, decides whether anything changed: reassigning
                // the same instance raises no event and disposes nothing.
                if ((object.ReferenceEquals(current, value) == false)) {
                    global::System.Windows.Input.ICommand oldValue;
                    oldValue = current;
                    this.m_EnterKeyCommand = value;
                    // The event is raised before the old command is disposed, so handlers that
                    // re-read EnterKeyCommand already get the new value.
                    RaisePropertyChanged("EnterKeyCommand");
                    global::System.IDisposable disposable;
                    disposable = (oldValue as global::System.IDisposable);
                    if ((disposable != null)) {
                        // The view model treats a replaced command as its own: any old command
                        // that implements IDisposable is disposed here, whether or not other code
                        // still holds it.
                        disposable.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>The current value of this method param.</summary>
        public virtual global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod Value {
            get {
                return this.m_Value;
            }
            // Plain store with no PropertyChanged; Value notifications reach bindings through the
            // observer callback set up in the base constructor.
            set {
                this.m_Value = value;
            }
        }
        
        /// <summary>
        /// These flags are auto properties with no change notification; MarshalAs U1 makes their
        /// accessors marshal bool as a single byte across a native boundary.
        /// </summary>
        public bool IsEnabled {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool IsHardLocked {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool IsSoftLocked {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool HasSyntaxError {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool HasValue {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // Passes the same flag on to the base; the empty try blocks do no work of their own.
            if (isDisposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Binds the native editable OriginalEntityMethod value to its enum: Value reads and writes
    /// native memory through RawNativeModel on each access, and AssignValueCommand lets a view set
    /// it from a string.
    /// </summary>
    public class OriginalEntityMethodInput : global::ManagedUI.Interop.EntityMethodInputBase {

        public unsafe OriginalEntityMethodInput(global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* value)
            : base(value) {
            // Assigning through the private setter registers a destroyer, so disposal later sets
            // this command to null and disposes it if it is IDisposable.
            this.AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
        }
        /// <summary>
        /// Backing field for AssignValueCommand; only its private setter writes it.
        /// </summary>
        private global::System.Windows.Input.ICommand m_AssignValueCommand;
        
        /// <summary>Command to assign this params value.</summary>
        [global::System.ComponentModel.DisplayNameAttribute("AssignValue")]
        public global::System.Windows.Input.ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
            private set {
                // Registers a destroyer for each non-null command so ReleaseModel can clear it;
                // the null assignment made during that release does not register again.
                if ((value != null)) {
                    this.RegisterCommandDestroyer(command => this.AssignValueCommand = command);
                }
                global::System.Windows.Input.ICommand current;
                current = this.m_AssignValueCommand;
                // Only a different reference counts as a change, so reassigning the same command
                // raises no event, though the line above still appends another destroyer.
                if ((object.ReferenceEquals(current, value) == false)) {
                    global::System.Windows.Input.ICommand oldValue;
                    oldValue = current;
                    this.m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    global::System.IDisposable disposable;
                    disposable = (oldValue as global::System.IDisposable);
                    if ((disposable != null)) {
                        // The replaced command is disposed only after PropertyChanged has reported
                        // the new one.
                        disposable.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>The current value of this method param.</summary>
        public override unsafe global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod Value {
            get {
                // Reads the native value on every get and casts it to the enum; a C# cast to an
                // enum does not check that the number names a member, so an undefined native
                // number comes back as an undefined enum value.
                return (global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)this.RawNativeModel->Value.GetValue();
            }
            set {
                // Writes the enum's underlying number, for example a value numbered 2 becomes
                // SetValue(2). This setter raises no event itself; Value notifications come from
                // the observer callback registered in the base constructor.
                this.RawNativeModel->Value.SetValue((int)value);
            }
        }
        
        /// <summary>Handler for OnAssignValueCommand.</summary>
        private void OnAssignValueCommand(string value) {
            // Enum.Parse accepts a case-sensitive member name or a number string: "2" yields the
            // value numbered 2 even if no member has it, and that value then goes to SetValue(2).
            // An unknown name throws ArgumentException and null throws ArgumentNullException, both
            // before Value is assigned.
            this.Value = ((global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)(global::System.Enum.Parse(typeof(global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod), value)));
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // Forwards the flag to the base; all teardown happens in
            // NativeModelViewModelBase5.Dispose.
            if (isDisposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}

/// <summary>Represents a native instance of SelectionType.</summary>
public sealed partial class NativeSelectionHandle : global::System.IDisposable {
    /// <summary>
    /// Points to native storage whose first pointer-sized field holds the IEditableSelectionType
    /// pointer; GetSelection and op_MemberSelection both read that field.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlob037* pPtr;
    
    /// <summary>The raw pointer to the native instance.</summary>
    public unsafe global::IMeshFromEntitiesManager.IEditableSelectionType* GetSelection() {
        // Reinterprets the storage as a pointer to a pointer and dereferences it, so the result is
        // the pointer currently held in the first field, read fresh on each call.
        global::IMeshFromEntitiesManager.IEditableSelectionType* selection = *(((global::IMeshFromEntitiesManager.IEditableSelectionType**)(this.pPtr)));
        global::System.GC.KeepAlive(this);
        return selection;
    }
    
    /// <summary>The raw pointer to the native instance.</summary>
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe global::IMeshFromEntitiesManager.IEditableSelectionType* op_MemberSelection() {
        // Same read as GetSelection, returning the same pointer.
        global::IMeshFromEntitiesManager.IEditableSelectionType* selection = *(((global::IMeshFromEntitiesManager.IEditableSelectionType**)(this.pPtr)));
        global::System.GC.KeepAlive(this);
        return selection;
    }
    
    /// <summary>Reset the smart pointer.</summary>
    public unsafe void reset() {
        // Hands the storage to Module1.ResetSelectionTypePointer; later GetSelection calls read
        // whatever that call leaves in the first field.
        global::Module1.ResetSelectionTypePointer(this.pPtr);
        global::System.GC.KeepAlive(this);
    }
    
    /// <summary>Dispose this instance.</summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
        // Explicit disposal goes to OnDispose, and a false flag goes to OnFinalize.
        if (isDisposing) {
            OnDispose();
        }
        else {
            OnFinalize();
        }
    }
    
    /// <summary>Dispose this instance.</summary>
    public void Dispose() {
        // SuppressFinalize after Dispose(true) stops the runtime from calling a finalizer for this
        // instance.
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}

/// <summary>Represents a native instance of Shared::Core::Observer::Observer&lt;MeshFromEntities.Interfaces.IEditableSelectionType&gt;.</summary>
public sealed partial class NativeModelObserverHandle13 : global::System.IDisposable {
    /// <summary>
    /// Native storage for the selection observer; reset passes it, together with a new pointer, to
    /// Module1.ResetSelectionTypeObserverPointer.
    /// </summary>
    private unsafe global::NativeLayouts.NativeRecord88* pPtr;
    
    /// <summary>Reset the smart pointer.</summary>
    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock026* ptr) {
        global::Module1.ResetSelectionTypeObserverPointer(this.pPtr, ptr);
        global::System.GC.KeepAlive(this);
    }
    
    /// <summary>Dispose this instance.</summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
        // Same split as NativeSelectionHandle: true goes to OnDispose, false goes to OnFinalize.
        if (isDisposing) {
            OnDispose();
        }
        else {
            OnFinalize();
        }
    }
    
    /// <summary>Dispose this instance.</summary>
    public void Dispose() {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
namespace ManagedUI.Interop {
    using ZENVEVEL.Interop;
    
    
    /// <summary>Represents a native instance of Shared::Core::Observer::Model&lt;MeshFromEntities.Interfaces.IEditableSelectionType&gt;.</summary>
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class SelectionViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable {
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        /// <summary>The internal native model instance.</summary>
        protected readonly global::NativeSelectionHandle m_spNativeModel;
        
        /// <summary>
        /// Observer handle created in the constructor from Module1.ObserveModel; Dispose releases
        /// it before m_spNativeModel.
        /// </summary>
        private readonly global::NativeModelObserverHandle13 m_spModelObserverImpl;
        
        protected bool m_InPropertyDestroyer;
        
        private bool m_IsDisposed;
        
        private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Delegates that ReleaseModel calls with one null argument; each must take a single
        /// parameter that accepts null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;
        
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        private void ReleaseModel() {
            global::System.Action<global::System.Windows.Input.ICommand> commandDestroyer;
            commandDestroyer = this.m_CommandDestroyer;
            if ((commandDestroyer != null)) {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            global::System.Collections.Generic.List<global::System.Delegate>.Enumerator enumerator;
            enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext()) {
                do {
                    global::System.Delegate destroyer;
                    destroyer = enumerator.Current;
                    object[] arguments;
                    arguments = new object[1];
                    arguments[0] = null;
                    // A throwing destroyer ends the loop before the reset, but the finally blocks
                    // in Dispose still dispose both handles.
                    destroyer.DynamicInvoke(arguments);
                } while (enumerator.MoveNext());
            }
            // Goes to Module1.ResetSelectionTypePointer through the handle; RawNativeModel
            // afterwards returns whatever that call leaves in the first field of the storage.
            this.m_spNativeModel.reset();
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        /// <summary>An event raised when a property is changed.</summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(this.m_PropertyChanged, value)));
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(this.m_PropertyChanged, value)));
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>Raise the PropertyChanged event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object s, global::System.ComponentModel.PropertyChangedEventArgs e) {
            global::System.ComponentModel.PropertyChangedEventHandler handler;
            // The local copy stops a concurrent remove from nulling the field between the check
            // and the call.
            handler = this.m_PropertyChanged;
            if ((handler != null)) {
                handler(s, e);
            }
        }
        
        /// <summary>Raise the PropertyChanged event.</summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            // Sender is always this; the observer callback from the constructor arrives here with
            // "Value".
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>Get whether this model currently has one or more errors.</summary>
        public virtual bool HasErrors {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        
        /// <summary>An event raised when the validation state of a property is changed.</summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>Raise the ErrorsChanged event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object s, global::System.ComponentModel.DataErrorsChangedEventArgs e) {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler;
            handler = this.m_ErrorsChanged;
            if ((handler != null)) {
                handler(s, e);
            }
        }
        
        /// <summary>Raise the ErrorsChanged event.</summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Kept for SelectionTypeValueBase's constructor without a value.
        /// </summary>
        protected SelectionViewModelBase() {
        }

        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of its
        /// model that reports its changes here.
        /// </summary>
        protected unsafe SelectionViewModelBase(global::IMeshFromEntitiesManager.IEditableSelectionType* value) {
            // Created first because ReleaseModel enumerates the list without a null check.
            this.m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
            this.m_spNativeModel = new global::NativeSelectionHandle(value);
            // Registers an observer on the Model inside the native Value; each notification
            // becomes PropertyChanged("Value"), so bindings re-read Value, which
            // SelectionTypeInput reads straight from native memory.
            this.m_spModelObserverImpl = new global::NativeModelObserverHandle13((global::ManagedUI.Interop.OpaqueBlock026*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        /// <summary>Get the internal native model instance.</summary>
        public unsafe global::IMeshFromEntitiesManager.IEditableSelectionType* RawNativeModel {
            get {
                // GetSelection dereferences the first field of the storage on every call, so this
                // returns the pointer stored there now rather than a cached copy.
                global::IMeshFromEntitiesManager.IEditableSelectionType* nativeModel = m_spNativeModel.GetSelection();
                global::System.GC.KeepAlive(this);
                return nativeModel;
            }
        }
        
        /// <summary>Register a command to be destroyed when the model is disposed.</summary>
        protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter) {
            // Each non-null command assignment appends another setter; on release the chain runs
            // in order with null.
            this.m_CommandDestroyer = ((global::System.Action<global::System.Windows.Input.ICommand>)(global::System.Delegate.Combine(this.m_CommandDestroyer, setter)));
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // Only explicit disposal releases anything. The nested finally blocks dispose the
            // observer handle even if ReleaseModel throws, and the model handle even if the
            // observer's Dispose throws.
            if (isDisposing) {
                try {
                    ReleaseModel();
                }
                finally {
                    try {
                        ((global::System.IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally {
                        try {
                            ((global::System.IDisposable)(this.m_spNativeModel)).Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        /// <summary>Dispose this instance.</summary>
        public void Dispose() {
            // Teardown finishes before SuppressFinalize stops the runtime from calling a
            // finalizer.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
    
    /// <summary>Baseclass for params for METHOD SelectionType based on native semantic value domain.</summary>
    public abstract class SelectionInputBase : global::ManagedUI.Interop.SelectionViewModelBase, global::System.IDisposable {

        /// <summary>
        /// Forwards the pointer to SelectionViewModelBase, which builds the handles and registers
        /// the observer.
        /// </summary>
        protected unsafe SelectionInputBase(global::IMeshFromEntitiesManager.IEditableSelectionType* value)
            : base(value) {
        }
        private global::System.Windows.Input.ICommand m_EnterKeyCommand;
        
        /// <summary>
        /// Backing store for the base Value accessors only; SelectionTypeInput overrides Value, so
        /// its reads and writes skip this field.
        /// </summary>
        private global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType m_Value;
        
        /// <summary>Command to set this param to value 'EnterKey'.</summary>
        [global::System.ComponentModel.DisplayNameAttribute("EnterKey")]
        public global::System.Windows.Input.ICommand EnterKeyCommand {
            get {
                return this.m_EnterKeyCommand;
            }
            private set {
                // Non-null commands register a setter that ReleaseModel later calls with null; the
                // null assignment from that call registers nothing.
                if ((value != null)) {
                    this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
                }
                global::System.Windows.Input.ICommand current;
                current = this.m_EnterKeyCommand;
                // A change means a different reference: on a change the event fires first, then
                // the old command is disposed if it is IDisposable.
                if ((object.ReferenceEquals(current, value) == false)) {
                    global::System.Windows.Input.ICommand oldValue;
                    oldValue = current;
                    this.m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    global::System.IDisposable disposable;
                    disposable = (oldValue as global::System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>The current value of this method param.</summary>
        public virtual global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType Value {
            get {
                return this.m_Value;
            }
            // No event is raised here; Value notifications reach bindings through the observer
            // callback.
            set {
                this.m_Value = value;
            }
        }
        
        /// <summary>
        /// Auto properties without notification; a binding sees new values only when it re-reads
        /// them for some other reason.
        /// </summary>
        public bool IsEnabled {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool IsHardLocked {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool IsSoftLocked {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool HasSyntaxError {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        public bool HasValue {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // Forwards the flag to SelectionViewModelBase.Dispose, which does the teardown; the
            // empty try adds no work.
            if (isDisposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Connects the native editable SelectionType to its enum: Value goes through RawNativeModel on
    /// every access, and AssignValueCommand sets it from a string.
    /// </summary>
    public class SelectionTypeInput : global::ManagedUI.Interop.SelectionInputBase {

        public unsafe SelectionTypeInput(global::IMeshFromEntitiesManager.IEditableSelectionType* value)
            : base(value) {
            // The private setter registers a destroyer, so disposal sets this command to null and
            // disposes it if it implements IDisposable.
            this.AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
        }
        private global::System.Windows.Input.ICommand m_AssignValueCommand;
        
        /// <summary>Command to assign this params value.</summary>
        [global::System.ComponentModel.DisplayNameAttribute("AssignValue")]
        public global::System.Windows.Input.ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
            private set {
                // Same rules as EnterKeyCommand: each non-null assignment appends a destroyer,
                // even when the reference is unchanged.
                if ((value != null)) {
                    this.RegisterCommandDestroyer(command => this.AssignValueCommand = command);
                }
                global::System.Windows.Input.ICommand current;
                current = this.m_AssignValueCommand;
                if ((object.ReferenceEquals(current, value) == false)) {
                    global::System.Windows.Input.ICommand oldValue;
                    oldValue = current;
                    this.m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    global::System.IDisposable disposable;
                    disposable = (oldValue as global::System.IDisposable);
                    if ((disposable != null)) {
                        // The replaced command is disposed after PropertyChanged, so handlers see
                        // the new command first.
                        disposable.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>The current value of this method param.</summary>
        public override unsafe global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType Value {
            get {
                // The cast to SelectionType does not check membership; an undefined native number
                // comes back as an undefined enum value.
                return (global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType)this.RawNativeModel->Value.GetValue();
            }
            set {
                // Stores the enum's underlying number, for example a value numbered 1 becomes
                // SetValue(1); no event is raised here.
                this.RawNativeModel->Value.SetValue((int)value);
            }
        }
        
        /// <summary>Handler for OnAssignValueCommand.</summary>
        private void OnAssignValueCommand(string value) {
            // Enum.Parse takes a case-sensitive member name, a number string such as "1", or
            // comma-separated names combined with bitwise OR. A failed parse throws before Value
            // is touched, so the native value stays as it was.
            this.Value = ((global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType)(global::System.Enum.Parse(typeof(global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType), value)));
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>Dispose this instance.</summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing) {
            // Forwards the flag to SelectionInputBase; the teardown happens in
            // SelectionViewModelBase.Dispose.
            if (isDisposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
