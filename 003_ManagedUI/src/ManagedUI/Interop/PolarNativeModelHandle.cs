/*
 * Polar counterpart of the arc-endpoints handle and base view model. A disposable handle reads the
 * polar manager pointer from its native block. The base view model holds that handle plus an
 * observer handle for the manager's model, whose changes raise PropertyChanged with an empty name.
 * Derived classes register setter delegates for their bool, double and int editable view models
 * and for their commands. Dispose(true) nulls them all, resets the manager handle, then disposes
 * the observer handle and the manager handle in that order.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class PolarNativeModelHandle : IDisposable {

    /// <summary>
    /// Native block that holds the polar manager pointer in its first eight bytes.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlob119* pPtr;
    public unsafe global::IWireframeArcPolarEndpointsManager* GetNativePolarModel() {
        // Reads those eight bytes as a 64-bit integer and reinterprets them as the pointer;
        // nothing is cached, so each call reads the block again.
        long __retVal = *((long*)pPtr);
        // Without this, the handle could become unreachable right after pPtr is loaded and be
        // collected while the block is still being read.
        GC.KeepAlive(this);
        return ((global::IWireframeArcPolarEndpointsManager*)(__retVal));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::IWireframeArcPolarEndpointsManager* op_MemberSelection() {
        // Same read and same result as GetNativePolarModel.
        long __retVal = *((long*)pPtr);
        GC.KeepAlive(this);
        return ((global::IWireframeArcPolarEndpointsManager*)(__retVal));
    }
    /// <summary>
    /// Releases the polar model through Module1.ResetPolarNativeModelHandle. PolarNativeViewModelBase calls this before it
    /// disposes the handle.
    /// </summary>
    public unsafe void reset() {
        global::Module1.ResetPolarNativeModelHandle(pPtr);
        GC.KeepAlive(this);
    }

    #region IDisposable Support

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Explicit disposal takes the managed branch only; ReleaseUnmanaged is reached only when
        // disposing is false.
        if (disposing) {
            // delete managed state.
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }
    // This code added by C++.NET Binding Layer to correctly implement the disposable pattern.
    public void Dispose() {
        // If Dispose(true) throws, SuppressFinalize is skipped and the object stays registered for
        // finalization.
        Dispose(true);
        // take yourself off of the finalization queue.
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion IDisposable Support
}
namespace ManagedUI.Interop {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class PolarNativeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        
        /// <summary>
        /// Reset in OnDisposing, then disposed as the last step of Dispose.
        /// </summary>
        protected readonly global::PolarNativeModelHandle m_spNativeModel;
        /// <summary>
        /// Observer of the polar manager's model. It is created after m_spNativeModel and disposed
        /// before it.
        /// </summary>
        private readonly global::PolarObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate; RegisterCommandDestroyer appends to it.
        /// </summary>
        private Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Bool, double and int setters share this untyped list and are invoked by DynamicInvoke
        /// with a one-element argument array.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe PolarNativeViewModelBase(global::IWireframeArcPolarEndpointsManager* manager)
        {
            // Created first; the observer below subscribes to manager->Model through the raw
            // pointer.
            m_spNativeModel = new global::PolarNativeModelHandle(manager);
            // The callback passes an empty name, which bindings treat as all properties changed.
            // RaisePropertyChanged is virtual, so a derived override sees this call too.
            m_spModelObserverImpl = new global::PolarObserverHandle((OpaqueBlock098*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void OnDisposing() {
            var destroyer = m_CommandDestroyer;
            if (destroyer != null)
            {
                // Runs every appended command setter with null. The setters in this document skip
                // registration for null, so the delegate is not extended during the call.
                destroyer(null);
                m_CommandDestroyer = null;
            }
            // A setter that registered again on null would change this list inside the loop and
            // make the enumerator throw; the null checks in the setters keep the list fixed here.
            foreach (var propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Called only after every child has been cleared.
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        private void OnIsDisposed() {
        }

        /// <summary>
        /// View Model "PropertyChanged" event.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            // With no subscribers, nothing is called.
            PropertyChanged?.Invoke(sender, args);
        }
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Property validation error event.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            ErrorsChanged?.Invoke(sender, args);
        }
        /// <param name="propertyName">Lookup string of changed property</param>
        public void RaiseErrorsChanged(string propertyName) {
            // The sender is always this view model.
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IWireframeArcPolarEndpointsManager* RawNativeModel
        {
            get
            {
                // Delegates to the handle, which reads the native block on every call.
                var __retVal = m_spNativeModel.GetNativePolarModel();
                GC.KeepAlive(this);
                return __retVal;
            }
        }
        protected void RegisterBoolViewModelDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterDoubleViewModelDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Int setters go into the same list as bool and double ones; all of them are nulled on
        /// disposal, in registration order.
        /// </summary>
        protected void RegisterIntViewModelDestroyer(Action<EditableIntViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            // Appends, so one later call with null reaches every registered command setter.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        #region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false, this override releases nothing.
            if (disposing) {
                // Nested try/finally: the observer is disposed even if OnDisposing throws, and the
                // manager handle even if that dispose fails.
                try {
                    OnDisposing();
                }
                finally {
                    try {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }
        public void Dispose() {
            this.Dispose(true);
            // take yourself off of the finalization queue.
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion IDisposable Support

        public virtual bool HasErrors
        {
            get
            {
                // Fixed at false; no validation state is kept.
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
