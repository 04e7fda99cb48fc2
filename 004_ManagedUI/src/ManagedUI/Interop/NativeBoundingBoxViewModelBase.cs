/*
 * Base view model that wraps a native bounding-box manager through a BoundingBoxManagerHandle and
 * a model observer handle, and raises PropertyChanged and ErrorsChanged for bindings. Subscribers
 * are kept in private delegate fields whose add and remove accessors lock the instance.
 * RaisePropertyChanged and RaiseErrorsChanged build the event arguments and go through the
 * protected virtual raise_ methods, which derived classes can override. Derived classes register
 * cleanup actions with RegisterPropertyDestroyer. Dispose(true) calls ReleaseNativeModel, then
 * disposes the observer handle, then the model handle, each in a finally block so a throw in one
 * step still lets the later steps run.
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
    public partial class NativeBoundingBoxViewModelBase : IViewModelBase , System.IDisposable {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged_field;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged_field;
        virtual public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized takes a lock on this instance, so concurrent add and remove calls
            // cannot lose a subscriber while Delegate.Combine or Delegate.Remove builds the new
            // list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChanged_field = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChanged_field, value)));
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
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
        public unsafe global::IBoundingBoxManager* RawNativeModel {
            get {
                // Gets the native manager pointer from the model handle; the KeepAlive call below
                // keeps this view model, and so the handle field, reachable until the pointer has
                // been read.
                global::IBoundingBoxManager* _temp_RawNativeModel = this.m_spNativeModel.GetManager();
                System.GC.KeepAlive(this);
                return _temp_RawNativeModel;
            }
        }
        protected readonly global::BoundingBoxManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by derived property destroyers, such as those in DialogViewModel25, before
        /// they clear a property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::ModelObserverHandle15 m_spModelObserver;
        private bool m_IsDisposed;
        private System.Action m_PropertyDestroyer;
        /// <summary>
        /// Adds destroyer to the combined m_PropertyDestroyer delegate only when it is not already
        /// in the invocation list, using delegate equality (same target and method), so registering
        /// the same action twice leaves one entry. The null check comes first, so GetInvocationList
        /// is never called on a null delegate.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            if (((this.m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                this.m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Dispose(false) does nothing here; only the explicit path releases the native model and
        /// the two handles.
        /// </summary>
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
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            // Copies the field to a local, so a handler removed on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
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
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
    }
}
