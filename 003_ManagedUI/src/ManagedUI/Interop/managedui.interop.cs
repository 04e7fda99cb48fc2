/*
 * Provides view-model bases that hold a native model handle and an observer handle, raise
 * PropertyChanged and ErrorsChanged, and tear down their child properties when disposed. Command
 * and editable-value properties register a setter delegate whenever they get a non-null value.
 * Disposal calls each of those setters with null, so every property setter disposes its old value
 * and notifies bindings. After that the native pointer is reset, then the observer handle and
 * finally the model handle are disposed. Nested finally blocks let the later steps run even if an
 * earlier one throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase10
        : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Owning handle to the native model. RawNativeModel reads its pointer, ReleaseNativeModel
        /// resets it, and the handle itself is disposed last.
        /// </summary>
        protected readonly global::NativePushPullHandle m_spNativeModel;
        readonly global::NativePushPullObserverHandle m_spModelObserverImpl;
        bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: RegisterCommandDestroyer chains one setter per non-null assignment,
        /// so one invocation with null runs them all.
        /// </summary>
        Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Typed as Delegate so that setters of different Action&lt;T&gt; types can share one list;
        /// this is why ReleaseNativeModel has to call them with DynamicInvoke.
        /// </summary>
        readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Commands are nulled first, then editable-value properties, and only then is the native
        /// pointer reset. Each null goes through the property setter, which raises PropertyChanged
        /// and disposes the replaced value. A command set twice leaves two chained setters, but the
        /// second call finds null already stored and does nothing.
        /// </summary>
        void ReleaseNativeModel() {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null) {
                commandDestroyer(null);
                // Clearing the delegate drops the lambdas, which capture this, so a later release
                // finds nothing to call.
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is copied to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads through the handle on every access; nothing here is cached.
        /// </summary>
        public unsafe global::IPrimitiveBlockManager.IEditablePushPullMethod* RawNativeModel {
            get {
                return m_spNativeModel.@get();
            }
        }

        /// <summary>
        /// += appends to the multicast chain, so each registration adds one more setter call at
        /// release.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// Only the disposing path does any work. Release runs first, while both handles are still
        /// undisposed; then the observer handle is disposed, then the model handle, each in its own
        /// finally.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                try {
                    ReleaseNativeModel();
                } finally {
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            // SuppressFinalize runs after the full teardown, so the runtime does not need a
            // finalizer pass for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Adds one enum value and an EnterKey command on top of the native base. Value here is kept in
    /// a managed field and is not read from the native model.
    /// </summary>
    public abstract class CommandViewModelBase
        : NativeViewModelBase10, IDisposable
    {
        ICommand m_EnterKeyCommand;
        ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand {
            get {
                return m_EnterKeyCommand;
            }
            // A non-null value registers a destroyer that later assigns null through this same
            // setter. The replaced command is disposed only after PropertyChanged has fired, so
            // listeners already see the new command when the old one goes away. Assigning the same
            // instance again changes nothing.
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => EnterKeyCommand = v);

                var existingValue = m_EnterKeyCommand;
                if (!Object.ReferenceEquals(existingValue, value)) {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");

                    var existingDisposableValue = existingValue as IDisposable;
                    if (existingDisposableValue != null)
                        existingDisposableValue.Dispose();
                }
            }
        }

        public virtual ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value {
            get {
                return m_Value;
            }
            set {
                m_Value = value;
            }
        }

        /// <summary>
        /// These flags are plain auto-properties. Setting them raises no PropertyChanged, so
        /// bindings see a change only if RaisePropertyChanged is called for it.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Adds an AssignValue command whose handler parses an enum name into Value.
    /// </summary>
    public class AssignValueViewModel5
        : CommandViewModelBase
    {
        ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand {
            get {
                return m_AssignValueCommand;
            }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => AssignValueCommand = v);

                var existingValue = m_AssignValueCommand;
                if (!Object.ReferenceEquals(existingValue, value)) {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");

                    var existingDisposableValue = existingValue as IDisposable;
                    if (existingDisposableValue != null)
                        existingDisposableValue.Dispose();
                }
            }
        }

        /// <summary>
        /// This override is an auto-property with its own backing storage, so reading or writing it
        /// bypasses the base class's m_Value field.
        /// </summary>
        public override ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value { get; set; }

        /// <summary>
        /// Enum.Parse is case-sensitive here and accepts either names or numeric strings.
        /// "Absolute" and "1" both give PushPullMethod.Absolute. An unknown name throws
        /// ArgumentException, and null throws ArgumentNullException.
        /// </summary>
        private void OnAssignValueCommand(string value) {
            Value = (ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)Enum.Parse(
                typeof(ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod), value);
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeConeViewModelBase
        : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Model handle typed for the cone manager. GetModel supplies RawNativeModel, and reset is
        /// called during release.
        /// </summary>
        protected readonly global::NativeModelHandle13 m_spNativeModel;
        readonly global::ModelObserverHandle19 m_spModelObserverImpl;
        bool m_IsDisposed;
        Action<ICommand> m_CommandDestroyer;
        readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Uses the same teardown order as NativeViewModelBase10. Here m_PropertyDestroyers is
        /// filled by RegisterBoolDestroyer and RegisterDoubleDestroyer, so editable child view
        /// models are nulled and disposed through their property setters before the pointer reset.
        /// </summary>
        void ReleaseNativeModel() {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null) {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IPrimitiveConeManager* RawNativeModel {
            get {
                return m_spNativeModel.GetModel();
            }
        }

        /// <summary>
        /// Adds one entry per call with no duplicate check. Repeated registrations for one property
        /// are harmless, because after the first null assignment the rest find null already stored.
        /// </summary>
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// Mirrors the block base: release, then the observer handle, then the model handle, and
        /// each step is reached even if an earlier one throws.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                try {
                    ReleaseNativeModel();
                } finally {
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
} // namespace ManagedUI.Interop
