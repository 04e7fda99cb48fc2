/*
 * Wraps a native manager pointer in a disposable handle and builds on it a base view model that
 * exposes the manager, forwards model changes as PropertyChanged, and clears its child view models
 * and commands on disposal. The view model owns two handles: one for the manager and one for an
 * observer of the manager's model. That observer's callback raises PropertyChanged with an empty
 * name. Derived classes register null-assigning setter delegates as they assign their properties.
 * Dispose(true) runs those setters, resets the manager handle, then disposes the observer handle
 * and finally the manager handle.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class ArcEndpointsManagerHandle : IDisposable {

    /// <summary>
    /// Native block whose first eight bytes hold the manager pointer; both accessors read it from
    /// there on every call rather than caching it.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlob118* pPtr;
    public unsafe global::IWireframeArcEndpointsManager* GetNativeModel() {
        // The block is read as a 64-bit integer and the same bits are reinterpreted as the manager
        // pointer, so each call reflects the block's current contents.
        long __retVal = *((long*)pPtr);
        // Keeps this handle reachable until after pPtr has been read, so it cannot be collected
        // while its native block is still being read.
        GC.KeepAlive(this);
        return ((global::IWireframeArcEndpointsManager*)(__retVal));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::IWireframeArcEndpointsManager* op_MemberSelection() {
        // Same read and same result as GetNativeModel.
        long __retVal = *((long*)pPtr);
        GC.KeepAlive(this);
        return ((global::IWireframeArcEndpointsManager*)(__retVal));
    }
    /// <summary>
    /// Releases the held model through Module1.ResetArcEndpointsManagerHandle. The view model calls this during disposal,
    /// before the handle itself is disposed.
    /// </summary>
    public unsafe void reset() {
        global::Module1.ResetArcEndpointsManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    #region IDisposable Support

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // The two branches are exclusive: an explicit Dispose takes the managed path only, and
        // ReleaseUnmanaged runs only when disposing is false.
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
        // SuppressFinalize comes after Dispose(true), so if the release throws, the object stays
        // registered for finalization.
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
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;

    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ArcEndpointsNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {

        /// <summary>
        /// Owned by this view model: reset in OnDisposing and disposed as the last step of Dispose.
        /// </summary>
        protected readonly global::ArcEndpointsManagerHandle m_spNativeModel;
        /// <summary>
        /// Handle for the observer created in the constructor; it is disposed before
        /// m_spNativeModel.
        /// </summary>
        private readonly global::ObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call appends a setter, and one call
        /// with null runs all of them in order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds bool and double setters together as Delegate, which is why they are later invoked
        /// through DynamicInvoke rather than by a typed call.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ArcEndpointsNativeViewModel(global::IWireframeArcEndpointsManager* manager)
        {
            // The manager handle is created first; the observer below subscribes through
            // manager->Model directly.
            m_spNativeModel = new global::ArcEndpointsManagerHandle(manager);
            // An empty property name in PropertyChangedEventArgs tells bindings that every
            // property may have changed, so any model change refreshes the whole view. Because
            // RaisePropertyChanged is virtual, the callback also reaches a derived override.
            m_spModelObserverImpl = new global::ObserverHandle((OpaqueBlock097*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void OnDisposing() {
            var destroyer = m_CommandDestroyer;
            if (destroyer != null)
            {
                // Each registered setter assigns null to its command property. The setters in this
                // document skip registration when given null, so this call appends no new
                // destroyer while it runs.
                destroyer(null);
                m_CommandDestroyer = null;
            }
            // Every setter gets a single null argument, clearing each child view model. Duplicate
            // entries from repeated assignments do no harm: the second null assignment finds the
            // field already null and does nothing.
            foreach (var propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Runs only after the children are cleared, so the manager is reset once this view
            // model holds no editable view model.
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        private void OnIsDisposed() {
        }

        #region Native Model Observer Receiver
        #region Fields
        /// <summary>
        /// View Model "PropertyChanged" event.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            // Does nothing when there are no subscribers.
            PropertyChanged?.Invoke(sender, args);
        }
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion

        #region INotifyDataErrorInfo
        /// <summary>
        /// Property validation error event.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) {
            ErrorsChanged?.Invoke(sender, args);
        }
        /// <param name="propertyName">Lookup string of changed property</param>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Returns the manager pointer the handle holds; derived view models read and write native
        /// values through it.
        /// </summary>
        public unsafe global::IWireframeArcEndpointsManager* RawNativeModel
        {
            get
            {
                var __retVal = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return __retVal;
            }
        }
        /// <summary>
        /// The setter is stored untyped, so every kind of editable view model shares one list;
        /// OnDisposing invokes it with null.
        /// </summary>
        protected void RegisterBoolViewModelDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterDoubleViewModelDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            // += appends rather than replaces, so every registered command setter runs on
            // disposal.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        #region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only the explicit path does any work; with disposing false nothing here is released.
            if (disposing) {
                // The nested finally blocks dispose the observer even if OnDisposing throws, and
                // dispose the manager handle even if the observer dispose throws.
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
        // This code added by C++.NET Binding Layer to correctly implement the disposable pattern.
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
                // Always false, so bindings never show validation errors from this view model.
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
