/*
 * Change and validation-error notification for a view model of the host's editable push-pull
 * method, plus an editable-enum layer with standard and recent values and a command that assigns a
 * value by name. PushPullMethodViewModelBase holds a handle to the native model and a model
 * observer, raises PropertyChanged and ErrorsChanged through synchronized event accessors, and
 * collects property destroyers to run when it is disposed. ValueCollectionObserver wraps a native
 * pointer and hands out the native observer behind it. Disposal runs from the most derived class
 * down: EditableEnumViewModel marks itself disposed, EditableEnumViewModelBase detaches its two
 * collection observers, and the base then releases its observer before the native model.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class PushPullMethodViewModelBase : IViewModelBase, System.IDisposable {
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        /// <summary>
        /// The accessors lock on the instance (Synchronized on an instance member), so concurrent
        /// subscribers cannot lose each other's handlers. Delegate.Combine and Delegate.Remove
        /// build a new delegate each time instead of changing the old one. KeepAlive keeps this
        /// object reachable until the field write has finished.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(Delegate.Combine(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(Delegate.Remove(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            // The handler list is copied to a local first. A handler removed on another thread
            // between the null check and the call then cannot turn the call into a null
            // dereference.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(sender, args);
            }
        }
        
        /// <summary>
        /// The view model is always the sender. The model observers built in the constructors pass
        /// an empty string, which by the PropertyChangedEventArgs convention tells bindings that
        /// every property changed.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual bool HasErrors {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
        }
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(Delegate.Combine(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(Delegate.Remove(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
            if ((errorsChanged != null)) {
                errorsChanged(sender, args);
            }
        }
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        public bool IsInvalid {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
        }
        
        /// <summary>
        /// Owning handle to the native push-pull method. RawNativeModel reads the pointer from it
        /// again on each call, and Dispose(bool) disposes it last.
        /// </summary>
        protected readonly PushPullMethodHandle m_spNativeModel;
        
        [BrowsableAttribute(false)]
        public unsafe IPrimitiveBlockManager.IEditablePushPullMethod* RawNativeModel {
            get {
                // KeepAlive after the read prevents this object from being finalized while the
                // pointer is still being taken from its handle.
                IPrimitiveBlockManager.IEditablePushPullMethod* rawNativeModel = this.m_spNativeModel.GetPushPullMethod();
                GC.KeepAlive(this);
                return rawNativeModel;
            }
        }
        
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Each destroyer in this file sets this flag to true before it clears its property and
        /// raises PropertyChanged.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        private readonly PushPullStateHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// A multicast delegate holding every registered destroyer, invoked together as one call
        /// when the object is disposed.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            // A destroyer is added only if it is not already in the invocation list. Delegates
            // bound to the same method and instance compare equal, so registering
            // DestroyAssignValueCommandProperty twice still runs it once. With an empty list,
            // Combine(null, d) simply yields d.
            if (((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((System.Action)(Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.ReleaseResources();
                }
                finally {
                    try {
                        this.m_spModelObserver.Dispose();
                    }
                    finally {
                        try {
                            this.m_spNativeModel.Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        public void Dispose() {
            // Dispose(true) goes through the virtual override, so a derived class's cleanup runs
            // before this base's. SuppressFinalize then skips the finalizer path.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}

public sealed partial class ValueCollectionObserver : System.IDisposable {
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe ManagedUI.Interop.NativeBlockSmall28* op_MemberSelection() {
        // The first eight bytes at pPtr are read as an address and returned as a typed pointer.
        // The native observer is reached in the way an arrow operator would reach it.
        ManagedUI.Interop.NativeBlockSmall28* retval = ((ManagedUI.Interop.NativeBlockSmall28*)(*(((long*)(this.pPtr)))));
        System.GC.KeepAlive(this);
        return retval;
    }
    
    public unsafe void reset() {
        // Hands the wrapped pointer to Module1.ResetValueCollectionObserver. ReleaseValueObservers
        // calls this right after detaching the observer.
        Module1.ResetValueCollectionObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    private unsafe NativeInterop.NativeRecord052* pPtr;
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // An explicit Dispose goes to DestroyPointer, and the finalizer path goes to
        // FinalizePointer.
        if (disposing) {
            this.DestroyPointer();
        }
        else {
            this.FinalizePointer();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    
    
    /// <summary>
    /// The nq specifier shows the DebuggerDisplay text without surrounding quotes.
    /// </summary>
    [System.Diagnostics.DebuggerDisplayAttribute("{DebuggerDisplay,nq}")]
    public abstract class EditableEnumViewModelBase : ManagedUI.Interop.PushPullMethodViewModelBase, System.IDisposable {
        
        /// <summary>
        /// This flag is separate from the base class's private m_IsDisposed, so each level tracks
        /// its own disposal.
        /// </summary>
        private bool m_IsDisposed;
        
        private ICommand m_EnterKeyCommand;
        
        private ICommand m_DeleteCommand;
        private ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod m_Value;
        [CategoryAttribute("EditableValue")]
        public virtual ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value {
            get {
                return this.m_Value;
            }
            set {
                this.m_Value = value;
            }
        }
        
        [CategoryAttribute("EditableValue")]
        public bool IsEnabled {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool IsReadOnly {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool IsHardLocked {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool IsSoftLocked {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool HasSyntaxError {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool HasValue {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        /// <summary>
        /// AddCollectionValue and RemoveCollectionValue fill and trim this collection as items
        /// arrive from the native standard-values collection.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> m_StandardValues;
        [CategoryAttribute("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> StandardValues {
            get {
                return this.m_StandardValues;
            }
            set {
                this.m_StandardValues = value;
            }
        }
        
        [CategoryAttribute("EditableValue")]
        public bool UseRecentValues {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        
        [CategoryAttribute("EditableValue")]
        public bool CanRemoveRecentValues {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get;
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set;
        }
        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> m_RecentValues;
        [CategoryAttribute("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> RecentValues {
            get {
                return this.m_RecentValues;
            }
            set {
                this.m_RecentValues = value;
            }
        }
        
        /// <summary>
        /// These two observers watch the native standard-values and recent-values collections.
        /// Dispose(bool) detaches them before it disposes the handles.
        /// </summary>
        private readonly ValueCollectionObserver m_spStandardValuesObserver;
        
        private readonly ValueCollectionObserver m_spRecentValuesObserver;
        
        /// <summary>
        /// Both observers are handled alike, standard first: the native observer is detached, then
        /// the wrapper is reset. The flag is set only after both have been released.
        /// </summary>
        private unsafe void ReleaseValueObservers() {
            Module1.DetachValueObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            Module1.DetachValueObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        [DisplayNameAttribute("EnterKeyCommand")]
        [CategoryAttribute("EditableValue")]
        public ICommand EnterKeyCommand {
            get {
                return this.m_EnterKeyCommand;
            }
        }
        
        /// <summary>
        /// The steps run in a fixed order: set the flag, take the old command, null the field,
        /// announce the change, then dispose the old command if it is disposable. A binding that
        /// reads EnterKeyCommand in response to the event therefore gets null, not a command that
        /// is already disposed.
        /// </summary>
        private void DestroyEnterKeyCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand enterKeyCommand = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            System.IDisposable enterKeyCommandAsDisposable = (enterKeyCommand as System.IDisposable);
            if ((enterKeyCommandAsDisposable != null)) {
                enterKeyCommandAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("DeleteCommand")]
        [CategoryAttribute("EditableValue")]
        public ICommand DeleteCommand {
            get {
                return this.m_DeleteCommand;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.ReleaseValueObservers();
                }
                finally {
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        try {
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally {
                            try {
                                this.m_spStandardValuesObserver.Dispose();
                            }
                            finally {
                            }
                        }
                    }
                }
            }
            else {
                // The finalizer path only forwards to the base. The base ignores false, so nothing
                // native is touched there.
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// Produces the enum name in braces, for example "{Incremental}" when Value is Incremental.
        /// Because Value is virtual, the override in EditableEnumViewModel supplies the value.
        /// </summary>
        protected virtual string DebuggerDisplay {
            get {
                string retval = ("{" 
                            + (((ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)(this.Value)).ToString() + "}"));
                GC.KeepAlive(this);
                return retval;
            }
        }
        
        /// <summary>
        /// Implementations read the native item spValue, cast it to the enum, and add it to the
        /// collection. The matching RemoveCollectionValue removes the first equal value it finds.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> collection, NativeInterop.OpaqueBlock108* spValue);
        
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod> collection, NativeInterop.OpaqueBlock108* spValue);
    }
    
    public partial class EditableEnumViewModel : ManagedUI.Interop.EditableEnumViewModelBase {
        
        private bool m_IsDisposed;
        private ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod m_Value;
        /// <summary>
        /// This override keeps its own field, so the base's m_Value is not read or written through
        /// Value on this type.
        /// </summary>
        public override ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value {
            get {
                return this.m_Value;
            }
            set {
                this.m_Value = value;
            }
        }
        
        /// <summary>
        /// The command is built with OnAssignValueCommand as its action. As in
        /// OffsetDirectionEditor's constructor, DestroyAssignValueCommandProperty is registered as
        /// its destroyer.
        /// </summary>
        private System.Windows.Input.ICommand m_AssignValueCommand;
        
        [BrowsableAttribute(false)]
        [DisplayNameAttribute("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
        }
        
        /// <summary>
        /// The same order as DestroyEnterKeyCommandProperty: the field is nulled and announced
        /// before the old command is disposed.
        /// </summary>
        private void DestroyAssignValueCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand assignValueCommand = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            System.IDisposable assignValueCommandAsDisposable = (assignValueCommand as System.IDisposable);
            if ((assignValueCommandAsDisposable != null)) {
                assignValueCommandAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void OnAssignValueCommand(string value) {
            // The enum type is taken from one of its members, and the name is parsed
            // case-sensitively. For example, "Incremental" sets Value to
            // PushPullMethod.Incremental. An unknown name makes Enum.Parse throw
            // ArgumentException, and null makes it throw ArgumentNullException; in both cases
            // Value keeps its old value.
            this.Value = ((ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)(System.Enum.Parse(ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod.Incremental.GetType(), value)));
            System.GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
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
}

