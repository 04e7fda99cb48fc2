/*
 * Connects a native spline manual manager to property-change binding. ManualViewModelBase keeps
 * the manager in a NativeManualHandle and registers a native observer whose callback raises
 * PropertyChanged with an empty name whenever the manager's model changes. Derived view models
 * expose commands and editable values through private setters that register destroyer delegates
 * with the base. Dispose(true) calls every destroyer with null, which clears each property and
 * disposes its old value, then resets the handle, disposes the observer and disposes the handle
 * last. ManualDialogViewModelBase adds four plain dialog command slots, and
 * WireframeSplineManualManagerViewModel builds the end-condition values and a back-up command from
 * the manager.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
namespace ManagedUI.Interop {

    [System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class ManualViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
        private PropertyChangedEventHandler _PropertyChanged;
        private System.EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;
        /// <summary>
        /// Holds the manager pointer that RawNativeModel reads. ReleaseManagedState resets it, and
        /// Dispose(true) disposes it as its last step.
        /// </summary>
        protected readonly global::NativeManualHandle m_spNativeModel;
        /// <summary>
        /// Keeps the native observer registered so that model changes keep reaching
        /// RaisePropertyChanged. Dispose(true) disposes it before the handle.
        /// </summary>
        private readonly global::NativeManualObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Built by Delegate.Combine in RegisterCommandDestroyer, so one call with null runs every
        /// registered command setter in registration order.
        /// </summary>
        private System.Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters for editable-value properties of different types. They are stored as Delegate,
        /// so teardown has to call them through DynamicInvoke.
        /// </summary>
        private readonly List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ManualViewModelBase(global::IWireframeSplineManualManager *manager) {
            m_PropertyDestroyers = new List<System.Delegate>();
            m_spNativeModel = new global::NativeManualHandle(manager);
            // The callback gets no property name, so it raises PropertyChanged with an empty
            // string, which binding clients treat as a change to every property.
            m_spModelObserverImpl = new global::NativeManualObserver((NativeManualObserverCallbacks *)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Clears commands first, then editable values, then resets the handle. Each setter called
        /// with null raises PropertyChanged for its property and disposes the old value if that
        /// value implements IDisposable.
        /// </summary>
        private void ReleaseManagedState() {
            if (m_CommandDestroyer != null) {
                m_CommandDestroyer(null);
                // Dropping the combined delegate means a second call does not run the command
                // setters again.
                m_CommandDestroyer = null;
            }
            foreach(System.Delegate item in this.m_PropertyDestroyers) {
                // Null fits every parameter type stored here. For example, an
                // Action<EditableBoolViewModel> runs as EditEndConditions = null.
                item.DynamicInvoke(new object[]{null});
            }
            m_spNativeModel.reset();
            if(!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Synchronized locks the instance, so subscribers added or removed from two threads at
        /// once are not lost by interleaved Combine and Remove calls.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged {[MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this._PropertyChanged, value);
                // Keeps this object reachable until the add completes, so it cannot be collected
                // in the middle of the call.
                System.GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this._PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object @sender, PropertyChangedEventArgs propertyName) {
            // Reads the field once, so an unsubscribe on another thread between the null check and
            // the call cannot leave a null handler.
            PropertyChangedEventHandler handler = this._PropertyChanged;
            if(handler != null)
                handler(@sender, propertyName);
        }

        /// <summary>
        /// raise_PropertyChanged is virtual, so a derived class can intercept every notification
        /// sent from here, including the empty-name one from the observer.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {[MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._ErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this._ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._ErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this._ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object @sender, DataErrorsChangedEventArgs propertyName) {
            System.EventHandler<DataErrorsChangedEventArgs> handler = this._ErrorsChanged;
            if(handler != null)
                handler(@sender, propertyName);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IWireframeSplineManualManager *RawNativeModel {
            get {
                // The handle reads the pointer from its native record. KeepAlive holds this view
                // model, and with it the handle, reachable until the read is done.
                global::IWireframeSplineManualManager *ret = m_spNativeModel.GetNativeManual();
                System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Private property setters call this on each non-null assignment. The stored setter lets
        /// ReleaseManagedState clear that property later.
        /// </summary>
        protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter_) {
            this.m_PropertyDestroyers.Add(setter_);
            System.GC.KeepAlive(this);
        }

        protected void RegisterEndpointConditionDestroyer(System.Action<ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel> setter_) {
            this.m_PropertyDestroyers.Add(setter_);
            System.GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter_) {
            // Combines the setter into one delegate instead of adding it to the list, so all
            // command setters run from a single call in ReleaseManagedState.
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter_);
            System.GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // When disposing is false, no step runs at this level.
            if(disposing) {
                try {
                    ReleaseManagedState();
                }
                finally {
                    // The nested finally blocks make the observer and handle disposals run even
                    // when a destroyer throws. The handle disposal also runs when the observer's
                    // disposal throws.
                    try {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            // Tells the runtime not to call a finalizer for this object, since Dispose(true) has
            // already run.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }

}

namespace ZENVEVEL.Interop {

    /// <summary>
    /// Its four command properties use plain fields. Setting them raises no PropertyChanged and
    /// registers no destroyer, so teardown neither clears nor disposes them.
    /// </summary>
    public class ManualDialogViewModelBase : ManagedUI.Interop.ManualViewModelBase, System.IDisposable {
        private ICommand _OKCommand;

        private ICommand _ApplyCommand;

        private ICommand _CancelCommand;

        private ICommand _HelpCommand;

        protected unsafe ManualDialogViewModelBase(global::IWireframeSplineManualManager *manager)
            : base(manager) {
        }

        public ICommand OKCommand {
            get {
                return _OKCommand;
            }
            set {
                _OKCommand = value;
            }
        }

        public ICommand ApplyCommand {
            get {
                return _ApplyCommand;
            }
            set {
                _ApplyCommand = value;
            }
        }

        public ICommand CancelCommand {
            get {
                return _CancelCommand;
            }
            set {
                _CancelCommand = value;
            }
        }

        public ICommand HelpCommand {
            get {
                return _HelpCommand;
            }
            set {
                _HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Passes the flag through unchanged, because this level holds nothing else to release.
            if (disposing) {
                base.Dispose(true);
            }
            else {
                base.Dispose(false);
            }
        }
    }

    public class WireframeSplineManualManagerViewModel : ManualDialogViewModelBase {
        private bool m_IsDisposed;

        private ICommand _BackUpOnePointCommand;

        private ManagedUI.Interop.EditableBoolViewModel _EditEndConditions;
        private ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel _StartEndpointCondition;
        private ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel _EndEndpointCondition;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeSplineManualManagerViewModel(global::IWireframeSplineManualManager *manager)
            : base(manager) {
            // Each value wraps what the manager's end conditions return. Assigning it through the
            // private setter registers the destroyer that clears it on teardown.
            EditEndConditions = new ManagedUI.Interop.EditableBoolViewModel(manager->EndConditions.GetEditEndConditions());
            StartEndpointCondition = new WireframeSplineEndpointConditionViewModel(manager->EndConditions.GetStartEndpointCondition());
            EndEndpointCondition = new WireframeSplineEndpointConditionViewModel(manager->EndConditions.GetEndEndpointCondition());
            // The command ignores its parameter and reads RawNativeModel each time it runs, so it
            // acts on whatever manager the handle holds at that moment.
            BackUpOnePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->BackUpOnePoint());
        }

        [DisplayName("BackUpOnePoint")]
        public ICommand BackUpOnePointCommand
        {
            get {
                return this._BackUpOnePointCommand;
            }

            private set {
                {
                    // Registration comes before the change check, so any non-null assignment adds
                    // a destroyer. The destroyer's own null assignment adds none, so teardown does
                    // not register more.
                    if (value != null)
                        RegisterCommandDestroyer(command => BackUpOnePointCommand = command);
                    // This is a reference check: assigning the same instance again raises nothing
                    // and disposes nothing. In teardown, null replaces the DelegateCommand,
                    // PropertyChanged fires for BackUpOnePointCommand, and the old command is
                    // disposed if it implements IDisposable.
                    if (this._BackUpOnePointCommand != value) {
                        var oldProperty = _BackUpOnePointCommand;
                        _BackUpOnePointCommand = value;
                        // The notification is raised before the old value is disposed, so
                        // listeners move to the new value first.
                        RaisePropertyChanged("BackUpOnePointCommand");
                        (oldProperty as System.IDisposable)?.Dispose();
                    }
                    System.GC.KeepAlive(this);
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel EditEndConditions
        {
            get {
                return this._EditEndConditions;
            }

            private set {
                {
                    // Follows the same pattern, registered through RegisterBoolDestroyer, whose
                    // setter ReleaseManagedState calls through DynamicInvoke.
                    if (value != null)
                        RegisterBoolDestroyer(property => EditEndConditions = property);
                    if (this._EditEndConditions != value) {
                        var oldProperty = _EditEndConditions;
                        _EditEndConditions = value;
                        RaisePropertyChanged("EditEndConditions");
                        (oldProperty as System.IDisposable)?.Dispose();
                    }
                    System.GC.KeepAlive(this);
                }
            }
        }

        public ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel StartEndpointCondition
        {
            get {
                return this._StartEndpointCondition;
            }

            private set {
                {
                    // The start and end conditions each register their own destroyer, so both are
                    // cleared on teardown.
                    if (value != null)
                        RegisterEndpointConditionDestroyer(property => StartEndpointCondition = property);
                    if (this._StartEndpointCondition != value) {
                        var oldProperty = _StartEndpointCondition;
                        _StartEndpointCondition = value;
                        RaisePropertyChanged("StartEndpointCondition");
                        (oldProperty as System.IDisposable)?.Dispose();
                    }
                    System.GC.KeepAlive(this);
                }
            }
        }

        public ZENVEVEL.Interop.WireframeSplineEndpointConditionViewModel EndEndpointCondition
        {
            get {
                return this._EndEndpointCondition;
            }

            private set {
                {
                    if (value != null)
                        RegisterEndpointConditionDestroyer(property => EndEndpointCondition = property);
                    if (this._EndEndpointCondition != value) {
                        var oldProperty = _EndEndpointCondition;
                        _EndEndpointCondition = value;
                        RaisePropertyChanged("EndEndpointCondition");
                        (oldProperty as System.IDisposable)?.Dispose();
                    }
                    System.GC.KeepAlive(this);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The flag is set inside try, so the base teardown in finally runs even if this level
            // fails.
            if (disposing) {try {{
                    if(!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }}
            finally { base.Dispose(true);}}
            else {
                base.Dispose(false);
            }
        }

    }

}
