/*
 * Base view model for a native font reference. It holds a FontReferenceHandle and a
 * FontReferenceObserverHandle, exposes the native IFontReference pointer through RawNativeModel,
 * and raises PropertyChanged and ErrorsChanged for bindings. Event subscribers are kept in private
 * delegate fields that are changed under a lock on the instance. The public Raise methods build
 * the arguments and call the protected virtual raise_ methods. Dispose(true) runs
 * ReleaseNativeModel, then disposes the observer handle and then the model handle in nested
 * finally blocks, so each step runs even if an earlier one throws; Dispose(false) does nothing in
 * this class.
 */
namespace ManagedUI.Interop {
    using ManagedUI;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;

    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase6 : IViewModelBase , System.IDisposable {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged_field;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged_field;
        virtual public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine returns a new delegate and does not change the old one, so the
                // field is reassigned; the Synchronized lock on this instance keeps two concurrent
                // adds from overwriting each other.
                this.PropertyChanged_field = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChanged_field, value)));
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching occurrence of value; removing a handler
                // that was never added leaves the field unchanged.
                this.PropertyChanged_field = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChanged_field, value)));
                System.GC.KeepAlive(this);
            }
        }
        virtual public event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ErrorsChanged_field = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this.ErrorsChanged_field, value)));
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ErrorsChanged_field = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this.ErrorsChanged_field, value)));
                System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public unsafe global::IFontReference* RawNativeModel {
            get {
                // Reads the native model through the handle; KeepAlive then keeps this view model
                // reachable, so the handle cannot be finalized while the pointer is being read.
                global::IFontReference* _temp_RawNativeModel = this.m_spNativeModel.GetModel();
                System.GC.KeepAlive(this);
                return _temp_RawNativeModel;
            }
        }
        protected readonly global::FontReferenceHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::FontReferenceObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private System.Action m_PropertyDestroyer;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.ReleaseNativeModel();
                }
                finally {
                    try {
                        ((System.IDisposable)(this.m_spModelObserver)).Dispose();
                    }
                    finally {
                        ((System.IDisposable)(this.m_spNativeModel)).Dispose();
                    }
                }
            }
        }
        public void Dispose() {
            this.Dispose(true);
            // Runs the explicit release first, then tells the runtime to skip finalization for
            // this object.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            // Reads the field once into a local, so a handler list cleared by another thread after
            // the null check is never invoked as null.
            System.ComponentModel.PropertyChangedEventHandler _temp_PropertyChanged = this.PropertyChanged_field;
            if (_temp_PropertyChanged != null) {
                _temp_PropertyChanged(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> _temp_ErrorsChanged = this.ErrorsChanged_field;
            if (_temp_ErrorsChanged != null) {
                _temp_ErrorsChanged(sender, args);
            }
        }
        public void RaiseErrorsChanged(string propertyName) {
            // Each call creates a new DataErrorsChangedEventArgs for the named property; a null or
            // empty name is passed to handlers as it is.
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
    }
}
