public sealed partial class NativeEndpointsManagerHandle : System.IDisposable {
    /// <summary>
    /// Native block that holds the manager pointer in its first field.
    /// </summary>
    private unsafe NativeInterop.NativeChunkRaven* pPtr;

    public unsafe IWireframeLineEndpointsManager* GetEndpointsManager() {
        // pPtr is read as a pointer to a pointer and dereferenced, so the manager pointer stored
        // at the start of the block is returned. The handle keeps ownership of the block.
        IWireframeLineEndpointsManager* manager = *(IWireframeLineEndpointsManager**)this.pPtr;
        System.GC.KeepAlive(this);
        return manager;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeLineEndpointsManager* op_MemberSelection() {
        IWireframeLineEndpointsManager* manager = *(IWireframeLineEndpointsManager**)this.pPtr;
        System.GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset() {
        // The block is handed to Module1.ResetEndpointsManager; KeepAlive keeps the handle
        // reachable until that native call returns.
        Module1.ResetEndpointsManager(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Explicit disposal goes to DestroyNative; the finalizer path, with disposing false, goes
        // to FinalizeNative.
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        // SuppressFinalize follows DestroyNative, so FinalizeNative does not also run for this
        // handle.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class EndpointsModelObserverHandle : System.IDisposable {
    /// <summary>
    /// Native block behind the endpoints model observer.
    /// </summary>
    private unsafe NativeInterop.NativeBlock1044* pPtr;

    public unsafe void reset() {
        // The block is handed to Module1.ResetEndpointsObserver, with the handle kept reachable
        // across the call.
        Module1.ResetEndpointsObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Same split as the manager handle: DestroyNative when disposing, FinalizeNative on the
        // finalizer path.
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        // Disposes explicitly and then suppresses the finalizer path.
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

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeEndpointsViewModelBase : IViewModelBase, IDisposable {
        /// <summary>Constant string representing the name of the IsInvalid property</summary>
        public static string IsInvalidPropertyName;

        /// <summary>Severity for DataError instances that are errors</summary>
        public static string ErrorSeverity;

        /// <summary>Severity for DataError instances that are warnings</summary>
        public static string WarningSeverity;

        /// <summary>Severity for DataError instances that are information messages</summary>
        public static string InformationSeverity;

        /// <summary>
        /// Invocation list behind PropertyChanged for the endpoints base; null while nobody is
        /// subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Synchronized locks the instance, so concurrent adds do not lose a handler while
                // Delegate.Combine builds the new list.
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove gives null once the last handler is removed, and
                // raise_PropertyChanged checks for that.
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            // A local copy guards against the field turning null between the check and the call.
            PropertyChangedEventHandler eh = this.m_PropertyChangedHandlers;
            if (eh != null) {
                eh(sender, args);
            }
        }

        /// <summary>
        /// The endpoints view model overrides this to add dependent notifications and to update the
        /// enabled state of AxisOffset.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Invocation list behind ErrorsChanged, updated under the same instance lock.
        /// </summary>
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.m_ErrorsChangedHandlers = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_ErrorsChangedHandlers = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args) {
            // Same local-copy guard as raise_PropertyChanged.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eh = this.m_ErrorsChangedHandlers;
            if (eh != null) {
                eh(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Gets a pointer to the native model</summary>
        [Browsable(false)]
        public unsafe global::IWireframeLineEndpointsManager* RawNativeModel {
            get {
                // The manager pointer is read through
                // NativeEndpointsManagerHandle.GetEndpointsManager; KeepAlive holds this instance
                // until the read is done.
                global::IWireframeLineEndpointsManager* return_value = this.m_spNativeModel.GetEndpointsManager();
                global::System.GC.KeepAlive(this);
                return return_value;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>Provide the ability to define an action for destroying this view model aggregated top level sub-viewmodel properties that are affected by native model changes into property changes</summary>
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Duplicate registrations are dropped by comparing against the current invocation
            // list, so each distinct destroyer is combined in once.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
                this.m_PropertyDestroyer = ((Action)(Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Owning handle for the endpoints manager block; it is released last.
        /// </summary>
        protected readonly global::NativeEndpointsManagerHandle m_spNativeModel;

        /// <summary>Raw pointer to the model proxy</summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>reference for if we're in the middle of a model destroyer</summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Observer handle for the endpoints model; it is released before the model handle.
        /// </summary>
        private readonly global::EndpointsModelObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>Destroyers registered through RegisterPropertyDestroyer</summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// The nested finally chain runs derived cleanup, then releases the observer and then the
        /// model, each step running even if an earlier one throws; disposing false releases
        /// nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose_Derived();
                }
                finally {
                    try {
                        this.m_spModelObserver.Dispose();
                    }
                    finally {
                        try {
                            this.m_spNativeModel.Dispose();
                        }
                        finally {}
                    }
                }
            }
        }

        public void Dispose() {
            // The full Dispose(true) completes before SuppressFinalize, so the finalizer path does
            // not repeat the cleanup.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
namespace ZENVEVEL.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Dialog layer with OK, Apply, Cancel and Help commands over the endpoints base.
    /// </summary>
    public class EndpointsDialogViewModelBase : ManagedUI.Interop.NativeEndpointsViewModelBase, IDisposable {
        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void Dispose_Derived() {
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>
        /// Gets the OKCommand.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return this.m_OKCommand; } }
        /// <summary>
        /// Sets the destroyer flag, nulls the field and raises PropertyChanged so bindings see no
        /// command, then disposes the old command if it is IDisposable; a null field makes the
        /// dispose call a no-op.
        /// </summary>
        private void DestroyOKCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_OKCommand;
            this.m_OKCommand = null;

            this.RaisePropertyChanged("OKCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the ApplyCommand.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return this.m_ApplyCommand; } }
        /// <summary>
        /// Same sequence as DestroyOKCommandProperty, for ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_ApplyCommand;
            this.m_ApplyCommand = null;

            this.RaisePropertyChanged("ApplyCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the CancelCommand.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return this.m_CancelCommand; } }
        /// <summary>
        /// Same sequence for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_CancelCommand;
            this.m_CancelCommand = null;

            this.RaisePropertyChanged("CancelCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the HelpCommand.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return this.m_HelpCommand; } }
        /// <summary>
        /// Same sequence for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_HelpCommand;
            this.m_HelpCommand = null;

            this.RaisePropertyChanged("HelpCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // The flag is set inside try so that base.Dispose(true) in the finally still releases
            // the observer and model handles if that step throws.
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {}
                finally {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class WireframeLineEndpointsManagerViewModel : EndpointsDialogViewModelBase {
        /// <summary>
        /// Command parameters are parsed into this enum by name in OnEnumEntityModeCommand; with
        /// Freeform the AxisOffset editor is disabled.
        /// </summary>
        public enum EndpointSelectionMode {
            Freeform = 0,
            Horizontal = 1,
            Vertical = 2
        }

        /// <summary>
        /// Target type for OnEnumEntityTypeCommand, which parses the command string by member name.
        /// </summary>
        public enum LineEntityType {
            TwoEndpoints = 0,
            Midpoint = 1,
            MultiLine = 2
        }

        /// <summary>
        /// None is the value CurrentlyEditing falls back to when the point already being edited is
        /// picked again.
        /// </summary>
        public enum PointToEdit {
            One = 0,
            Two = 1,
            None = 2
        }

        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Commands whose string parameter names an enum member; the On...Command handlers below
        /// parse that parameter.
        /// </summary>
        private ICommand m_EnumEntityTypeCommand;

        private ICommand m_EnumEntityModeCommand;

        private ICommand m_EnumCurrentlyEditingCommand;

        /// <summary>
        /// Sub-view models for the editable fields; each is cleared and disposed by its own Destroy
        /// method.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_Tangent;

        private ManagedUI.Interop.EditableBoolViewModel m_AutoZDepth;

        private ManagedUI.Interop.EditableDoubleViewModel m_Length;

        private ManagedUI.Interop.EditableDoubleViewModel m_Angle;

        private ManagedUI.Interop.EditableDoubleViewModel m_AxisOffset;

        private void Dispose_Derived() {
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        private void Finalize_Derived() { }

        public override void RaisePropertyChanged(string propertyName) {
            // Bindings are notified first, and the dependent work follows. A NumberSelected change
            // re-enters this method for EnableEndpoint1 and EnableEndpoint2, and the
            // EnableEndpoint2 call recomputes the enabled state of AxisOffset. So one
            // NumberSelected change makes three notifications and one update of AxisOffset.
            base.RaisePropertyChanged(propertyName);

            // Names are matched exactly, with case, against this list, which is rebuilt on every
            // call.
            List<string> axisOffsetDependencies = new List<string> { "EntityMode", "EnableEndpoint2" };
            if (axisOffsetDependencies.Contains(propertyName)) {
                ManagedUI.Interop.EditableDoubleViewModel axisOffset = this.AxisOffset;
                // Enabled only when the mode is Horizontal or Vertical and EnableEndpoint2 is
                // true. For example, Vertical with EnableEndpoint2 true enables it, while Freeform
                // disables it whatever EnableEndpoint2 holds.
                axisOffset.IsEnabled = this.EntityMode != WireframeLineEndpointsManagerViewModel.EndpointSelectionMode.Freeform
                    && this.EnableEndpoint2 == true;
            }

            // Endpoint enablement depends on the selection count, so both flags are announced
            // again after it changes.
            if (propertyName == "NumberSelected") {
                this.RaisePropertyChanged("EnableEndpoint1");
                this.RaisePropertyChanged("EnableEndpoint2");
            }
        }

        /// <summary>
        /// Gets the EnumEntityTypeCommand.
        /// </summary>
        [DisplayName("EnumEntityTypeCommand")]
        public ICommand EnumEntityTypeCommand { get { return this.m_EnumEntityTypeCommand; } }
        /// <summary>
        /// Clears the field, notifies bindings of the change, then disposes the old command if it
        /// is IDisposable.
        /// </summary>
        private void DestroyEnumEntityTypeCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_EnumEntityTypeCommand;
            this.m_EnumEntityTypeCommand = null;

            this.RaisePropertyChanged("EnumEntityTypeCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the EnumEntityModeCommand.
        /// </summary>
        [DisplayName("EnumEntityModeCommand")]
        public ICommand EnumEntityModeCommand { get { return this.m_EnumEntityModeCommand; } }
        /// <summary>
        /// Same clear, notify and dispose sequence for EnumEntityModeCommand.
        /// </summary>
        private void DestroyEnumEntityModeCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_EnumEntityModeCommand;
            this.m_EnumEntityModeCommand = null;

            this.RaisePropertyChanged("EnumEntityModeCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the EnumCurrentlyEditingCommand.
        /// </summary>
        [DisplayName("EnumCurrentlyEditingCommand")]
        public ICommand EnumCurrentlyEditingCommand { get { return this.m_EnumCurrentlyEditingCommand; } }
        /// <summary>
        /// Same sequence for EnumCurrentlyEditingCommand.
        /// </summary>
        private void DestroyEnumCurrentlyEditingCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_EnumCurrentlyEditingCommand;
            this.m_EnumCurrentlyEditingCommand = null;

            this.RaisePropertyChanged("EnumCurrentlyEditingCommand");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Nulls the Tangent sub-view model before notifying, so bindings do not read an object
        /// that is about to be disposed.
        /// </summary>
        private void DestroyTangentProperty() {
            base.m_InPropertyDestroyer = true;
            
            ManagedUI.Interop.EditableBoolViewModel holder = this.m_Tangent;
            this.m_Tangent = null;
            
            this.RaisePropertyChanged("Tangent");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same sequence for AutoZDepth.
        /// </summary>
        private void DestroyAutoZDepthProperty() {
            base.m_InPropertyDestroyer = true;
            
            ManagedUI.Interop.EditableBoolViewModel holder = this.m_AutoZDepth;
            this.m_AutoZDepth = null;
            
            this.RaisePropertyChanged("AutoZDepth");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same sequence for Length.
        /// </summary>
        private void DestroyLengthProperty() {
            base.m_InPropertyDestroyer = true;
            
            ManagedUI.Interop.EditableDoubleViewModel holder = this.m_Length;
            this.m_Length = null;
            
            this.RaisePropertyChanged("Length");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same sequence for Angle.
        /// </summary>
        private void DestroyAngleProperty() {
            base.m_InPropertyDestroyer = true;
            
            ManagedUI.Interop.EditableDoubleViewModel holder = this.m_Angle;
            this.m_Angle = null;
            
            this.RaisePropertyChanged("Angle");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same sequence for AxisOffset; "AxisOffset" is not in the dependency list, so this
        /// notification does not recompute its enabled state.
        /// </summary>
        private void DestroyAxisOffsetProperty() {
            base.m_InPropertyDestroyer = true;
            
            ManagedUI.Interop.EditableDoubleViewModel holder = this.m_AxisOffset;
            this.m_AxisOffset = null;
            
            this.RaisePropertyChanged("AxisOffset");
            
            (holder as IDisposable)?.Dispose();
            
            GC.KeepAlive(this);
        }

        private void OnEnumEntityTypeCommand(string value) {
            // Enum.Parse matches names with case, so "Midpoint" gives Midpoint; a numeric string
            // such as "1" also parses, and an unknown name throws ArgumentException.
            this.EntityType = (WireframeLineEndpointsManagerViewModel.LineEntityType)
                Enum.Parse(typeof(WireframeLineEndpointsManagerViewModel.LineEntityType), value);
            GC.KeepAlive(this);
        }

        private void OnEnumEntityModeCommand(string value) {
            // Parses the parameter into EndpointSelectionMode the same way; setting EntityMode is
            // expected to raise "EntityMode", which re-evaluates AxisOffset.
            this.EntityMode = (WireframeLineEndpointsManagerViewModel.EndpointSelectionMode)
                Enum.Parse(typeof(WireframeLineEndpointsManagerViewModel.EndpointSelectionMode), value);
            GC.KeepAlive(this);
        }

        private void OnEnumCurrentlyEditingCommand(string value) {
            // Works as a toggle: picking the point already being edited clears the choice. With
            // CurrentlyEditing at One, "One" gives None and "Two" gives Two; from None, "None"
            // stays None.
            WireframeLineEndpointsManagerViewModel.PointToEdit selected =
                (WireframeLineEndpointsManagerViewModel.PointToEdit)
                Enum.Parse(typeof(WireframeLineEndpointsManagerViewModel.PointToEdit), value);
            this.CurrentlyEditing = selected != this.CurrentlyEditing
                ? selected
                : WireframeLineEndpointsManagerViewModel.PointToEdit.None;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // This level only sets its flag; the finally makes sure base.Dispose(true) runs so the
            // handles further down are released.
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {}
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
