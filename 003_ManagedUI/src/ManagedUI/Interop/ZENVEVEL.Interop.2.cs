/*
 * Exposes one native trim-method value, and a dialog for trimming surfaces to surfaces, to data
 * binding, with teardown of both. Two small handle classes hold native blocks: one yields the
 * editable trim-method pointer and one keeps an observer on its model. TrimMethodNativeViewModel
 * builds both from the pointer it is given and turns observer callbacks into PropertyChanged.
 * TrimMethodValueViewModel reads and writes the value as the TrimMethod enum, and
 * SurfaceTrimToSurfacesManagerViewModel builds its child view models and commands from a manager
 * pointer. Teardown runs in a fixed order: Dispose(true) clears the registered commands and
 * properties, resets the model, then disposes the observer and the handle.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class TrimToSurfacesTrimMethodHandle : System.IDisposable {
    
    /// <summary>
    /// Points to a native block whose first pointer-sized field is read as the IEditableTrimMethod
    /// pointer by both accessors. reset and the dispose paths pass the whole block, not that field,
    /// to the native helpers.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob114* pPtr;
    
    /// <summary>
    /// Reads the field again on every call instead of caching it, so RawNativeModel in the view
    /// model always returns what the block holds at that moment.
    /// </summary>
    public unsafe ISurfaceTrimToSurfacesManager.IEditableTrimMethod* GetModelPointer() {
        ISurfaceTrimToSurfacesManager.IEditableTrimMethod* result = (*((ISurfaceTrimToSurfacesManager.IEditableTrimMethod**)(pPtr)));
        // Keeps this wrapper reachable until the dereference is done. Otherwise the runtime may
        // treat it as dead once pPtr has been loaded, and its finalization could start while the
        // native block is still being read.
        GC.KeepAlive(this);
        return result;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISurfaceTrimToSurfacesManager.IEditableTrimMethod* op_MemberSelection() {
        ISurfaceTrimToSurfacesManager.IEditableTrimMethod* result = (*((ISurfaceTrimToSurfacesManager.IEditableTrimMethod**)(pPtr)));
        GC.KeepAlive(this);
        return result;
    }
    
    /// <summary>
    /// Hands the whole block to Module1.ResetModel. TrimMethodNativeViewModel.ReleaseNativeModel
    /// calls this only after it has run its command and property destroyers.
    /// </summary>
    public unsafe void reset() {
        Module1.ResetModel(pPtr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DestroyNative();
            return;
        }
        this.FinalizeNative();
    }
    
    /// <summary>
    /// SuppressFinalize after Dispose(true) stops the runtime from later finalizing an object
    /// already torn down, so the FinalizeNative path does not also run for it.
    /// </summary>
    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class TrimMethodModelObserver : System.IDisposable {
    
    /// <summary>
    /// The observer's native block. reset passes it to Module1.ResetObserver together with the
    /// block given by the caller.
    /// </summary>
    private unsafe NativeLayouts.Block16Part21* pPtr;
    
    /// <summary>
    /// Both pointers go to Module1.ResetObserver unchanged. KeepAlive keeps this object, and so
    /// pPtr, in use until the native call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock093* ptr) {
        Module1.ResetObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DestroyNative();
            return;
        }
        this.FinalizeNative();
    }
    
    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;
    
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TrimMethodNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, System.IDisposable {
        
        /// <summary>
        /// Backing multicast delegate for PropertyChanged. The synchronized accessors replace it
        /// under the instance lock, and raise_PropertyChanged reads it once into a local.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        /// <summary>
        /// Owns the handle for the model pointer passed to the constructor. ReleaseNativeModel
        /// resets it and Dispose(true) disposes it last. Derived classes reach the pointer through
        /// RawNativeModel.
        /// </summary>
        protected readonly TrimToSurfacesTrimMethodHandle m_spNativeModel;
        
        /// <summary>
        /// Created from the observer block returned by Module1.ObserveModel. It is disposed before
        /// m_spNativeModel so that the observer of the model goes before the handle to that model.
        /// </summary>
        private readonly TrimMethodModelObserver m_spModelObserverImpl;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Multicast delegate that collects the setters registered by RegisterCommandDestroyer.
        /// ReleaseNativeModel calls it once with null and then clears it.
        /// </summary>
        private System.Action<ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Each delegate here is called by ReleaseNativeModel through DynamicInvoke with a single
        /// null argument, so each entry must take exactly one parameter.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        
        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe TrimMethodNativeViewModel(global::ISurfaceTrimToSurfacesManager.IEditableTrimMethod* value) {
            this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
            // The handle wraps the same pointer whose Value.Model the next line observes, so the
            // observer and the handle refer to one native object.
            this.m_spNativeModel = new TrimToSurfacesTrimMethodHandle(value);
            // The observer watches value->Value.Model. Its callback raises PropertyChanged with an
            // empty name, which binding engines read as every property having changed, so Value
            // and the other bound members are read again after each reported model change.
            this.m_spModelObserverImpl = new TrimMethodModelObserver((OpaqueBlock093*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }
        
        /// <summary>
        /// Tears down in three steps: it sets every registered command property to null, runs the
        /// property destroyers, then resets the native model. Bound members are cleared while the
        /// model is still in place. Dispose(true) calls it before disposing the observer and the
        /// handle.
        /// </summary>
        private void ReleaseNativeModel() {
            System.Action<ICommand> commandDestroyer1 = this.m_CommandDestroyer;
            if ((commandDestroyer1 != null)) {
                // Every registered setter gets null. For example, the EnterKeyCommand setter then
                // stores null, raises "EnterKeyCommand" and disposes the old command if it is
                // IDisposable. A setter registered twice finds null already stored on its second
                // call and does nothing.
                commandDestroyer1(((ICommand)(null)));
                // Cleared after the call, so a later ReleaseNativeModel runs none of these setters
                // unless new ones have been registered since.
                this.m_CommandDestroyer = null;
            }
            // This is a foreach written out by hand. A destroyer that adds to or removes from
            // m_PropertyDestroyers while this loop runs makes MoveNext throw
            // InvalidOperationException.
            System.Collections.Generic.List<System.Delegate>.Enumerator enumerator1 = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator1.MoveNext()) {
                do {
                    System.Delegate propertyDestroyer1 = enumerator1.Current;
                    object[] args_1_1 = new object[1];
                    args_1_1[0] = ((object)(null));
                    // DynamicInvoke throws TargetParameterCountException if the delegate does not
                    // take exactly one parameter. An exception thrown inside the delegate comes
                    // out wrapped in TargetInvocationException, and the remaining destroyers and
                    // the reset are then skipped.
                    propertyDestroyer1.DynamicInvoke(args_1_1);
                }
                while (enumerator1.MoveNext());
            }
            // Runs after both destroyer passes. Any setter callback they trigger still sees the
            // model before the reset.
            this.m_spNativeModel.reset();
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // MethodImplOptions.Synchronized on an instance accessor locks on this. Adding and
            // removing handlers for both events therefore serialize on one lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine with a null field returns just the new handler. Adding the same handler
                // twice makes it run twice per notification.
                this.m_PropertyChanged = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(this.m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Remove takes out the last occurrence of the handler. If the handler is not
                // registered, the delegate is left unchanged.
                this.m_PropertyChanged = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(this.m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            // The delegate is copied to a local before the null check. A handler removed on
            // another thread between the check and the call therefore cannot leave a null delegate
            // to invoke.
            System.ComponentModel.PropertyChangedEventHandler this_1 = this.m_PropertyChanged;
            if ((this_1 != null)) {
                this_1(sender, args);
            }
        }
        
        /// <summary>
        /// The sender is always this. Property setters and the observer callback both raise through
        /// here, and because it is virtual a derived class can intercept every notification,
        /// including the ones the observer raises.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual bool HasErrors {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            System.EventHandler<DataErrorsChangedEventArgs> this_1 = this.m_ErrorsChanged;
            if ((this_1 != null)) {
                this_1(sender, args);
            }
        }
        
        /// <summary>
        /// Non-virtual entry point. The event itself goes out through the virtual
        /// raise_ErrorsChanged, with this as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Nothing is cached here, so each read goes through the handle's block and sees the
        /// current pointer, including after reset.
        /// </summary>
        public unsafe global::ISurfaceTrimToSurfacesManager.IEditableTrimMethod* RawNativeModel {
            get {
                global::ISurfaceTrimToSurfacesManager.IEditableTrimMethod* return_value = this.m_spNativeModel.GetModelPointer();
                GC.KeepAlive(this);
                return return_value;
            }
        }
        
        /// <summary>
        /// Delegate.Combine appends and does not remove duplicates. Each setter registered here is
        /// called once per registration when ReleaseNativeModel runs.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<ICommand> setter) {
            this.m_CommandDestroyer = ((System.Action<ICommand>)(global::System.Delegate.Combine(this.m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.ReleaseNativeModel();
                }
                finally {
                    // The observer goes before the handle, so the observer of the model is gone
                    // before the handle to that model is disposed.
                    try {
                        ((System.IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally {
                        ((System.IDisposable)(this.m_spNativeModel)).Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Dispose(true) dispatches virtually to the most derived override. Each override in this
        /// file passes the call on to its base, which ends in the teardown above.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every propertyName, including null or empty, gets the same empty sequence.
        /// </summary>
        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
    
    /// <summary>
    /// Adds an Enter-key command, a plain Value and five state flags to the native view model. Its
    /// constructor only passes the pointer on to the base constructor.
    /// </summary>
    public abstract class TrimMethodValueViewModelBase : TrimMethodNativeViewModel, System.IDisposable {
        
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        
        private ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod m_Value;
        
        protected unsafe TrimMethodValueViewModelBase(global::ISurfaceTrimToSurfacesManager.IEditableTrimMethod* value) : 
                base(value) {
        }
        
        [DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand {
            get {
                return this.m_EnterKeyCommand;
            }
            // A non-null value registers this setter as a destroyer. The new command is then
            // stored only if it differs by reference from the current one, PropertyChanged is
            // raised, and the old command is disposed if it is IDisposable.
            private set {
                if ((value != null)) {
                    // The registration happens before the comparison. Assigning the same non-null
                    // command again therefore adds another destroyer even though nothing changes,
                    // and on release that extra destroyer finds null already stored.
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.EnterKeyCommand = command));
                }
                System.IDisposable disposable;
                // != on ICommand compares references. Two distinct but equal command objects still
                // count as a change.
                if ((this.m_EnterKeyCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_EnterKeyCommand;
                    this.m_EnterKeyCommand = value;
                    // Listeners hear of the new command before the old one is disposed. A handler
                    // that still holds the old instance sees it undisposed during the
                    // notification.
                    this.RaisePropertyChanged("EnterKeyCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Plain backing field with no change notification. TrimMethodValueViewModel overrides it with
        /// the host's value, which hides this field.
        /// </summary>
        public virtual ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod Value {
            get {
                return this.m_Value;
            }
            set {
                this.m_Value = value;
            }
        }
        
        /// <summary>
        /// IsEnabled and the four flags after it are plain auto-properties with no change
        /// notification. MarshalAs U1 only sets how each bool crosses into native code, as a single
        /// byte.
        /// </summary>
        public bool IsEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool IsHardLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool IsSoftLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool HasSyntaxError {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool HasValue {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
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
    
    public class TrimMethodValueViewModel : TrimMethodValueViewModelBase {
        
        /// <summary>
        /// Set in the constructor through AssignValueCommand, which also registers it for clearing
        /// in ReleaseNativeModel.
        /// </summary>
        private System.Windows.Input.ICommand m_AssignValueCommand;
        
        /// <summary>
        /// Reads and sets the host's value; AssignValue sets it by name.
        /// </summary>
        public unsafe TrimMethodValueViewModel(global::ISurfaceTrimToSurfacesManager.IEditableTrimMethod* value) : 
                base(value) {
            // Binds the command to OnAssignValueCommand. Because the setter registers a destroyer
            // for it, the command is set to null and disposed when the native model is released.
            this.AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
        }
        
        [DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
            // Follows the same register, compare, notify and dispose steps as EnterKeyCommand, and
            // raises "AssignValueCommand".
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.AssignValueCommand = command));
                }
                System.IDisposable disposable;
                if ((this.m_AssignValueCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_AssignValueCommand;
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Both directions go through the integer form of the enum. For example, setting
        /// TrimMethod.Second passes 2 to SetValue, and a stored 1 reads back as First. A stored
        /// value that no member names, say 5, reads back as (TrimMethod)5 without error. Setting
        /// the value raises no PropertyChanged itself, so notification depends on the observer
        /// callback.
        /// </summary>
        public override unsafe ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod Value { get { return ((ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)(this.RawNativeModel->Value.GetValue())); } set { this.RawNativeModel->Value.SetValue(((int)(value))); } }
        
        private void OnAssignValueCommand(string value) {
            // Enum.Parse is case-sensitive here and also takes numbers. "First" gives 1, "2" gives
            // Second and "5" gives (TrimMethod)5. Null throws ArgumentNullException, and an empty
            // or unknown name throws ArgumentException, leaving Value unchanged.
            this.Value = ((ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)(System.Enum.Parse(((ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)(ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod.Both)).GetType(), value)));
            GC.KeepAlive(this);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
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
namespace ZENVEVEL.Interop {
    using System;
    using System.Runtime.InteropServices;
    using ManagedUI.Interop;
    using System.Windows.Input;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Builds one view model for each editable manager value and one command for each manager
    /// action in its constructor. Every member is assigned through a private setter that hands a
    /// callback to a Register...Destroyer method and disposes whatever instance it replaces.
    /// </summary>
    public class SurfaceTrimToSurfacesManagerViewModel : TrimSurfacesDialogViewModel {
        
        /// <summary>
        /// Adds only a disposal flag to TrimMethodValueViewModel. Value still reads and writes the
        /// manager's trim-method pointer as the TrimMethod enum.
        /// </summary>
        public class EditableTrimMethodViewModel : ManagedUI.Interop.TrimMethodValueViewModel {
            
            /// <summary>
            /// Set true on the first Dispose(true) call.
            /// </summary>
            private bool m_IsDisposed;
            
            public unsafe EditableTrimMethodViewModel(ISurfaceTrimToSurfacesManager.IEditableTrimMethod* value) : 
                    base(value) {
            }
            
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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
        
        /// <summary>
        /// This field and the eleven after it hold one command each for the twelve manager actions.
        /// All twelve are created in the constructor.
        /// </summary>
        private System.Windows.Input.ICommand m_RemoveSurfaces1Command;
        
        private System.Windows.Input.ICommand m_KeepSideSurfaces1Command;
        
        private System.Windows.Input.ICommand m_SelectSurfaces1Command;
        
        private System.Windows.Input.ICommand m_ReselectSurfaces1Command;
        
        private System.Windows.Input.ICommand m_RemoveSurfaces2Command;
        
        private System.Windows.Input.ICommand m_KeepSideSurfaces2Command;
        
        private System.Windows.Input.ICommand m_SelectSurfaces2Command;
        
        private System.Windows.Input.ICommand m_ReselectSurfaces2Command;
        
        private System.Windows.Input.ICommand m_List1GotFocusCommand;
        
        private System.Windows.Input.ICommand m_List1LostFocusCommand;
        
        private System.Windows.Input.ICommand m_List2GotFocusCommand;
        
        private System.Windows.Input.ICommand m_List2LostFocusCommand;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Both sets start as empty collections created in the constructor. Replacing either one
        /// through its setter disposes the collection it had before.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SurfaceSet1;
        
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SurfaceSet2;
        
        /// <summary>
        /// Wraps the pointer returned by GetTrimOptionAs. Reads and writes of its Value go to the
        /// manager through that pointer.
        /// </summary>
        private ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel m_TrimOptionAs;
        private ManagedUI.Interop.EditableBoolViewModel m_ExtendCurvesToEdge;
        
        private ManagedUI.Interop.EditableBoolViewModel m_SplitModel;
        
        private ManagedUI.Interop.EditableBoolViewModel m_UseCurrentAttributes;
        
        private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalSurface;
        
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceTrimToSurfacesManagerViewModel(ISurfaceTrimToSurfacesManager* manager) : 
                base(manager) {
            // The collections and editable view models are assigned before any command. Each
            // assignment goes through its setter, so each registers its destroyer and raises
            // PropertyChanged as it is made.
            this.SurfaceSet1 = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            this.SurfaceSet2 = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            // Each manager getter is called once here. The pointers it returns are kept by the
            // child view models for their lifetime.
            this.TrimOptionAs = new EditableTrimMethodViewModel(manager->GetTrimOptionAs());
            this.ExtendCurvesToEdge = new ManagedUI.Interop.EditableBoolViewModel(manager->GetExtendCurvesToEdge());
            this.SplitModel = new ManagedUI.Interop.EditableBoolViewModel(manager->GetSplitModel());
            this.UseCurrentAttributes = new ManagedUI.Interop.EditableBoolViewModel(manager->GetUseCurrentAttributes());
            this.KeepOriginalSurface = new ManagedUI.Interop.EditableBoolViewModel(manager->GetKeepOriginalSurface());
            // The lambda ignores its parameter and reads RawNativeModel each time the command
            // executes, not when it is built. The same holds for the eleven commands below.
            this.RemoveSurfaces1Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->RemoveSurfaces1());
            this.KeepSideSurfaces1Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->KeepSideSurfaces1());
            this.SelectSurfaces1Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->SelectSurfaces1());
            this.ReselectSurfaces1Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->ReselectSurfaces1());
            this.RemoveSurfaces2Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->RemoveSurfaces2());
            this.KeepSideSurfaces2Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->KeepSideSurfaces2());
            this.SelectSurfaces2Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->SelectSurfaces2());
            this.ReselectSurfaces2Command = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->ReselectSurfaces2());
            // The four focus commands pass focus entering and leaving each list to the manager,
            // with the command parameter ignored.
            this.List1GotFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->List1GotFocus());
            this.List1LostFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->List1LostFocus());
            this.List2GotFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->List2GotFocus());
            this.List2LostFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->List2LostFocus());
        }
        
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection SurfaceSet1 {
            get {
                return this.m_SurfaceSet1;
            }
            private set {
                // The cast to object forces a reference comparison and skips any overloaded == on
                // the collection type. The same cast appears in each setter below that compares to
                // object.
                if ((((object)(value)) != null)) {
                    this.RegisterEntityReferencesDestroyer(new System.Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection>(collection => this.SurfaceSet1 = collection));
                }
                MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection disposable;
                if ((((object)(this.m_SurfaceSet1)) != ((object)(value)))) {
                    MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = this.m_SurfaceSet1;
                    this.m_SurfaceSet1 = value;
                    this.RaisePropertyChanged("SurfaceSet1");
                    disposable = oldValue;
                    // The old collection is disposed through an explicit IDisposable cast, after
                    // PropertyChanged has gone out for the new one.
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection SurfaceSet2 {
            get {
                return this.m_SurfaceSet2;
            }
            private set {
                if ((((object)(value)) != null)) {
                    // Mirrors SurfaceSet1 but registers this property's own setter and raises
                    // "SurfaceSet2".
                    this.RegisterEntityReferencesDestroyer(new System.Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection>(collection => this.SurfaceSet2 = collection));
                }
                MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection disposable;
                if ((((object)(this.m_SurfaceSet2)) != ((object)(value)))) {
                    MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = this.m_SurfaceSet2;
                    this.m_SurfaceSet2 = value;
                    this.RaisePropertyChanged("SurfaceSet2");
                    disposable = oldValue;
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel TrimOptionAs {
            get {
                return this.m_TrimOptionAs;
            }
            private set {
                if ((value != null)) {
                    // Registers through RegisterTrimMethodDestroyer, not RegisterCommandDestroyer.
                    // The null check here compares without an object cast.
                    this.RegisterTrimMethodDestroyer(new System.Action<EditableTrimMethodViewModel>(viewModel => this.TrimOptionAs = viewModel));
                }
                ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel disposable;
                if ((((object)(this.m_TrimOptionAs)) != ((object)(value)))) {
                    ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel oldValue = this.m_TrimOptionAs;
                    this.m_TrimOptionAs = value;
                    this.RaisePropertyChanged("TrimOptionAs");
                    disposable = oldValue;
                    if ((disposable != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel ExtendCurvesToEdge {
            get {
                return this.m_ExtendCurvesToEdge;
            }
            private set {
                if ((((object)(value)) != null)) {
                    // The four bool view models each register through
                    // RegisterBoolPropertyDestroyer and raise their own property name before
                    // disposing the one they replace.
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.ExtendCurvesToEdge = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel disposable;
                if ((((object)(this.m_ExtendCurvesToEdge)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_ExtendCurvesToEdge;
                    this.m_ExtendCurvesToEdge = value;
                    this.RaisePropertyChanged("ExtendCurvesToEdge");
                    disposable = oldValue;
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel SplitModel {
            get {
                return this.m_SplitModel;
            }
            private set {
                if ((((object)(value)) != null)) {
                    // Same steps as ExtendCurvesToEdge, and raises "SplitModel".
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.SplitModel = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel disposable;
                if ((((object)(this.m_SplitModel)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_SplitModel;
                    this.m_SplitModel = value;
                    this.RaisePropertyChanged("SplitModel");
                    disposable = oldValue;
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel UseCurrentAttributes {
            get {
                return this.m_UseCurrentAttributes;
            }
            private set {
                if ((((object)(value)) != null)) {
                    // Same steps, and raises "UseCurrentAttributes".
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.UseCurrentAttributes = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel disposable;
                if ((((object)(this.m_UseCurrentAttributes)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseCurrentAttributes;
                    this.m_UseCurrentAttributes = value;
                    this.RaisePropertyChanged("UseCurrentAttributes");
                    disposable = oldValue;
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel KeepOriginalSurface {
            get {
                return this.m_KeepOriginalSurface;
            }
            private set {
                if ((((object)(value)) != null)) {
                    // Same steps, and raises "KeepOriginalSurface".
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.KeepOriginalSurface = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel disposable;
                if ((((object)(this.m_KeepOriginalSurface)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_KeepOriginalSurface;
                    this.m_KeepOriginalSurface = value;
                    this.RaisePropertyChanged("KeepOriginalSurface");
                    disposable = oldValue;
                    if ((((object)(disposable)) != null)) {
                        ((System.IDisposable)(disposable)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("RemoveSurfaces1")]
        public System.Windows.Input.ICommand RemoveSurfaces1Command {
            get {
                return this.m_RemoveSurfaces1Command;
            }
            private set {
                // Each command setter from here on repeats EnterKeyCommand's steps: register on a
                // non-null value, replace by reference, notify, then dispose the old command if it
                // is IDisposable.
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.RemoveSurfaces1Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_RemoveSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_RemoveSurfaces1Command;
                    this.m_RemoveSurfaces1Command = value;
                    this.RaisePropertyChanged("RemoveSurfaces1Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("KeepSideSurfaces1")]
        public System.Windows.Input.ICommand KeepSideSurfaces1Command {
            get {
                return this.m_KeepSideSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.KeepSideSurfaces1Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_KeepSideSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_KeepSideSurfaces1Command;
                    this.m_KeepSideSurfaces1Command = value;
                    this.RaisePropertyChanged("KeepSideSurfaces1Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("SelectSurfaces1")]
        public System.Windows.Input.ICommand SelectSurfaces1Command {
            get {
                return this.m_SelectSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.SelectSurfaces1Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_SelectSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_SelectSurfaces1Command;
                    this.m_SelectSurfaces1Command = value;
                    this.RaisePropertyChanged("SelectSurfaces1Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("ReselectSurfaces1")]
        public System.Windows.Input.ICommand ReselectSurfaces1Command {
            get {
                return this.m_ReselectSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    // Re-assigning the current non-null command still registers another destroyer,
                    // as in every setter of this pattern.
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.ReselectSurfaces1Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_ReselectSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_ReselectSurfaces1Command;
                    this.m_ReselectSurfaces1Command = value;
                    this.RaisePropertyChanged("ReselectSurfaces1Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("RemoveSurfaces2")]
        public System.Windows.Input.ICommand RemoveSurfaces2Command {
            get {
                return this.m_RemoveSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.RemoveSurfaces2Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_RemoveSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_RemoveSurfaces2Command;
                    this.m_RemoveSurfaces2Command = value;
                    this.RaisePropertyChanged("RemoveSurfaces2Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("KeepSideSurfaces2")]
        public System.Windows.Input.ICommand KeepSideSurfaces2Command {
            get {
                return this.m_KeepSideSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.KeepSideSurfaces2Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_KeepSideSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_KeepSideSurfaces2Command;
                    this.m_KeepSideSurfaces2Command = value;
                    this.RaisePropertyChanged("KeepSideSurfaces2Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("SelectSurfaces2")]
        public System.Windows.Input.ICommand SelectSurfaces2Command {
            get {
                return this.m_SelectSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.SelectSurfaces2Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_SelectSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_SelectSurfaces2Command;
                    this.m_SelectSurfaces2Command = value;
                    this.RaisePropertyChanged("SelectSurfaces2Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("ReselectSurfaces2")]
        public System.Windows.Input.ICommand ReselectSurfaces2Command {
            get {
                return this.m_ReselectSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.ReselectSurfaces2Command = command));
                }
                System.IDisposable disposable;
                if ((this.m_ReselectSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_ReselectSurfaces2Command;
                    this.m_ReselectSurfaces2Command = value;
                    this.RaisePropertyChanged("ReselectSurfaces2Command");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List1GotFocus")]
        public System.Windows.Input.ICommand List1GotFocusCommand {
            get {
                return this.m_List1GotFocusCommand;
            }
            private set {
                if ((value != null)) {
                    // The focus-command setters follow the same pattern, each raising its own
                    // property name.
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List1GotFocusCommand = command));
                }
                System.IDisposable disposable;
                if ((this.m_List1GotFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_List1GotFocusCommand;
                    this.m_List1GotFocusCommand = value;
                    this.RaisePropertyChanged("List1GotFocusCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List1LostFocus")]
        public System.Windows.Input.ICommand List1LostFocusCommand {
            get {
                return this.m_List1LostFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List1LostFocusCommand = command));
                }
                System.IDisposable disposable;
                if ((this.m_List1LostFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_List1LostFocusCommand;
                    this.m_List1LostFocusCommand = value;
                    this.RaisePropertyChanged("List1LostFocusCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List2GotFocus")]
        public System.Windows.Input.ICommand List2GotFocusCommand {
            get {
                return this.m_List2GotFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List2GotFocusCommand = command));
                }
                System.IDisposable disposable;
                if ((this.m_List2GotFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_List2GotFocusCommand;
                    this.m_List2GotFocusCommand = value;
                    this.RaisePropertyChanged("List2GotFocusCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List2LostFocus")]
        public System.Windows.Input.ICommand List2LostFocusCommand {
            get {
                return this.m_List2LostFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List2LostFocusCommand = command));
                }
                System.IDisposable disposable;
                if ((this.m_List2LostFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue = this.m_List2LostFocusCommand;
                    this.m_List2LostFocusCommand = value;
                    this.RaisePropertyChanged("List2LostFocusCommand");
                    disposable = (oldValue as System.IDisposable);
                    if ((disposable != null)) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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
        
        /// <summary>
        /// The int values are what Value passes to SetValue and reads back from GetValue. Both is
        /// 0, and so is also default(TrimMethod).
        /// </summary>
        public enum TrimMethod : int {
            Both = 0,
            First = 1,
            Second = 2,
        }
    }
}
