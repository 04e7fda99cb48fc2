/*
 * Wraps a host-owned spacing-method object as a bindable view model. The base constructor stores
 * the native pointer in a handle and registers an observer on the value's model. The observer's
 * callback raises PropertyChanged for "Value", so changes made on the host side reach bindings
 * without the setter raising anything itself. The derived class reads and writes that value as the
 * enum through the raw pointer and exposes a string command that assigns it by name. Command
 * properties register setters that teardown calls with null; disposal then runs teardown, releases
 * the observer and finally the native handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {

            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot lead to a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Validation is not tracked here; ErrorsChanged fires only when a caller uses
        /// RaiseErrorsChanged.
        /// </summary>
        public virtual bool HasErrors => false;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of the
        /// value's model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelBase2(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* value)
        {
            // The observer below is created on the address of the model inside this same native
            // object, so it watches the object the handle holds.
            m_spNativeModel = new global::NativeSpacingMethodHandle(value);
            // The callback ignores what changed and always reports "Value", so any change to the
            // model refreshes bindings to Value only.
            m_spModelObserverImpl = new global::NativeSpacingObserverHandle((OpaqueBlock119*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        /// <summary>
        /// Fetched from the handle on every access rather than cached, so the Value override always
        /// works on the object the handle currently holds.
        /// </summary>
        public unsafe IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* RawNativeModel => m_spNativeModel.GetSpacingMethod();


        protected readonly global::NativeSpacingMethodHandle m_spNativeModel;

        /// <summary>
        /// Setters are combined into one multicast delegate, and teardown calls it once with null,
        /// which runs every registered setter. A command set twice with non-null values registers
        /// its setter twice; the second null call then finds the field already null and does
        /// nothing.
        /// </summary>
        protected unsafe void RegisterCommandDestroyer(Action<ICommand> setter) { m_CommandDestroyer += setter; }

        private readonly global::NativeSpacingObserverHandle m_spModelObserverImpl;

        private unsafe void Destroy()
        {
            if (m_CommandDestroyer != null)
            {
                // Passing null through each setter clears the command field, raises
                // PropertyChanged for it and disposes the old command if it is IDisposable.
                m_CommandDestroyer(null);
                // Cleared so that a later Destroy does not run the setters again.
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke((Action)null);

            // Reset runs here, before Dispose(bool) disposes the observer and then the handle.
            m_spNativeModel.reset();

            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases anything; with false this method does nothing.
            if (disposing)
            {
                // The nested finally blocks make each later release run even if an earlier one
                // throws: teardown first, then the observer, then the native handle.
                try
                {
                    Destroy();
                }
                finally
                {
                    try { m_spModelObserverImpl.Dispose(); }
                    finally
                    {
                        try { m_spNativeModel.Dispose(); }
                        finally { }
                    }
                }
            }
        }

        #region IDisposable Overrides
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
        #endregion

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }

    public abstract class SliceSpacingViewModelBase : NativeModelBase2
    {
        #region Commands

        private ICommand m_EnterKeyCommand;
        [DisplayNameAttribute("EnterKey")]
        public ICommand EnterKeyCommand {
            get { return ((m_EnterKeyCommand)); }
            private set
            {
                // Registration happens on every non-null set, before the equality check, so
                // reassigning the same command still adds another destroyer.
                if (value != null) RegisterCommandDestroyer((v_)=> EnterKeyCommand = v_);
                if (m_EnterKeyCommand != value)
                {
                    var old_value = m_EnterKeyCommand;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    (old_value as IDisposable)?.Dispose();
                }
            }
        }

        #endregion

        protected unsafe SliceSpacingViewModelBase(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* value)
            : base(value)
        {
        }

        /// <summary>
        /// A plain auto-property here; SpacingMethodViewModel overrides it to read and write the
        /// native object.
        /// </summary>
        public virtual global::ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod Value { get; set; }

        /// <summary>
        /// These flags are plain auto-properties and raise no PropertyChanged when set.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Forwards the flag unchanged to the base, which acts only when it is true.
            if (disposing)
            {
                try { }
                finally { base.Dispose(true); }
            }
            else
            {
                try { }
                finally { base.Dispose(false); }
            }

        }
    }

    public class SpacingMethodViewModel : SliceSpacingViewModelBase
    {
        #region Commands

        private System.Windows.Input.ICommand m_AssignValueCommand;
        [DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand {
            get { return (m_AssignValueCommand); }
            private set
            {
                if (value != null) RegisterCommandDestroyer((v_) => AssignValueCommand = v_);
                if (m_AssignValueCommand != value)
                {
                    var old_value = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (old_value as IDisposable)?.Dispose();
                }
            }
        }

        #endregion

        public unsafe SpacingMethodViewModel(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* value)
            : base(value)
        {
            // The base constructor has already created the handle and the observer. Setting the
            // command through the private setter also registers its destroyer, so Dispose later
            // clears and disposes it.
            AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value; its change comes back through the observer.
        /// </summary>
        public override unsafe global::ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod Value
        {
            get { return (global::ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod)RawNativeModel->Value.GetValue(); }
            // The enum is stored on the host as its int. No PropertyChanged is raised here; the
            // observer's callback raises it when the host model reports the change.
            set { RawNativeModel->Value.SetValue((int)value); }
        }

        private void OnAssignValueCommand(string value)
        {
            // The enum type comes from the current Value, which is read from the host first.
            // Enum.Parse matches names case-sensitively and also accepts numeric text, so "2"
            // yields the value 2; an unknown name, empty text or null throws.
            Value = (global::ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod)Enum.Parse(Value.GetType(), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The same forwarding as the base override: false reaches NativeModelBase2, which then
            // releases nothing.
            if (disposing)
            {
                try { }
                finally { base.Dispose(true); }
            }
            else
            {
                base.Dispose(false);
            }

        }
    }

}
