public sealed partial class ConeModelHandle : System.IDisposable {
    
    /// <summary>
    /// Valid only while pPtr still points to a live block, that is, before reset or Dispose.
    /// Nothing here checks that.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe IPrimitiveConeManager* op_MemberSelection() {
        // This reads the interface pointer from the first 64-bit slot of the native block. It is
        // the same read as GetHandle.
        IPrimitiveConeManager* retval = ((IPrimitiveConeManager*)(*(((long*)(this.pPtr)))));
        // This keeps the wrapper reachable until the read is done, so the finalize path cannot
        // free the block while pPtr is still being dereferenced.
        System.GC.KeepAlive(this);
        return retval;
    }
    
    /// <summary>
    /// RawNativeModel uses this. The returned pointer is not owned by the caller and stays valid
    /// only as long as this handle does.
    /// </summary>
    public unsafe IPrimitiveConeManager* GetHandle() {
        IPrimitiveConeManager* retval = ((IPrimitiveConeManager*)(*(((long*)(this.pPtr)))));
        System.GC.KeepAlive(this);
        return retval;
    }
    
    public unsafe void reset() {
        // The native object is released, but this wrapper still exists. Calls that dereference
        // pPtr afterward are not guarded here.
        Module1.ResetConeModel(this.pPtr);
        // This holds the wrapper alive until the native reset has returned, so the finalizer
        // cannot run FinalizePointer on the same block at the same moment.
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// The first 64-bit field of this native block holds the IPrimitiveConeManager pointer. Both
    /// reads above depend on that layout.
    /// </summary>
    private unsafe NativeInterop.OpaqueBlock75* pPtr;
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // An explicit Dispose goes through DestroyPointer. The finalizer path, false, goes through
        // FinalizePointer, because managed objects may already be finalized there.
        if (disposing) {
            this.DestroyPointer();
        }
        else {
            this.FinalizePointer();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        // The block has just been released, so the finalizer must not release it a second time.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class ConeModelObserver : System.IDisposable {
    
    public unsafe void reset() {
        // This clears the native observer slot but keeps the wrapper object. A later Dispose still
        // runs its own release path.
        Module1.ResetConeModelObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// The native block that owns the observer of the cone model.
    /// </summary>
    private unsafe NativeInterop.NativeBlock005* pPtr;
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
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
    
    
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class NativeConeViewModelBase : IViewModelBase, System.IDisposable {
        
        /// <summary>
        /// These are static and writable, so every view model instance shares one value of each.
        /// </summary>
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks the instance for each add and remove. Two threads that combine or
            // remove at the same time therefore cannot lose a handler.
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
            // Copying the field into a local first means that a handler removed after the null
            // check cannot turn the call into a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(sender, args);
            }
        }
        
        /// <summary>
        /// The sender is always this view model. The model observers call this with string.Empty
        /// when the model changes.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
        
        /// <summary>
        /// Owns the native cone model handle. Dispose releases it last.
        /// </summary>
        protected readonly ConeModelHandle m_spNativeModel;
        
        [BrowsableAttribute(false)]
        public unsafe IPrimitiveConeManager* RawNativeModel {
            get {
                // The pointer is owned by m_spNativeModel and becomes invalid once this view model
                // is disposed.
                IPrimitiveConeManager* rawNativeModel = this.m_spNativeModel.GetHandle();
                GC.KeepAlive(this);
                return rawNativeModel;
            }
        }
        
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        protected bool m_InPropertyDestroyer;
        
        /// <summary>
        /// This is disposed before m_spNativeModel, so the observer is deleted while the handle of
        /// the model it watches still exists.
        /// </summary>
        private readonly ConeModelObserver m_spModelObserver;
        
        /// <summary>
        /// Set by the release method before it invokes the destroyers, so a second release call
        /// does nothing.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// A multicast delegate built by RegisterPropertyDestroyer. It is invoked once, when
        /// resources are released.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        
        /// <summary>
        /// Duplicate registrations of an equal delegate are skipped, so each destroyer runs only
        /// once.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            // Delegate equality compares target and method. Example: registering this.ClearA twice
            // gives an invocation list of [ClearA]. The second search returns 0, not -1, so
            // nothing is combined.
            if (((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((System.Action)(Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// When disposing is false, nothing is released here. Each handle object has its own
        /// finalize path through FinalizePointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // Release runs in order (resources, observer, native cone model), and each later
                // step sits in a finally so it still runs if an earlier one throws.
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
            // This runs the full chain: property destroyers, then the observer, then the native
            // model.
            this.Dispose(true);
            // This is called after the explicit release, so the finalizer will not run the release
            // path again.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
