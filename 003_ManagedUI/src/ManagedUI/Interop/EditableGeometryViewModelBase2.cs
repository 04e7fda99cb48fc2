/*
 * Wraps one native editable-geometry value for binding. The constructor stores the native pointer
 * in a handle and subscribes an observer to that value's model; the observer's callback raises
 * PropertyChanged with an empty name. Subclasses register command setters through
 * RegisterCommandDestroyer. On Dispose(true), ReleaseResources calls those setters with null and
 * resets the native handle, and then the observer handle and the native handle are disposed in
 * that order. Event accessors are synchronized on the instance, and GC.KeepAlive keeps the object
 * reachable until each native access has returned.
 */
namespace ManagedUI.Interop {

[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class OffsetGeometryTypeViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
    /// <summary>
    /// Multicast backing delegate; add and remove replace it with a newly combined delegate, since
    /// delegates are immutable.
    /// </summary>
    private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        // Synchronized locks on this instance, so two threads subscribing at once can't both read
        // the old delegate and lose a handler.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.m_PropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_PropertyChanged, value)));
            System.GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.m_PropertyChanged = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_PropertyChanged, value)));
            System.GC.KeepAlive(this);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
        // Copying to a local first means a handler removed on another thread between the null test
        // and the call can't leave a null to invoke.
        System.ComponentModel.PropertyChangedEventHandler eventsource = this.m_PropertyChanged;
        if ((eventsource != null)) {
            eventsource(sender, args);
        }
    }
    
    /// <summary>
    /// The sender is always this object; an empty name, which is what the observer passes, tells
    /// bindings that every property may have changed.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    public virtual bool HasErrors {[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get;}
    
    private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
    
    public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this.m_ErrorsChanged, value)));
            System.GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this.m_ErrorsChanged, value)));
            System.GC.KeepAlive(this);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) {
        System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eventsource = this.m_ErrorsChanged;
        if ((eventsource != null)) {
            eventsource(sender, args);
        }
    }
    
    /// <summary>
    /// Not virtual, unlike RaisePropertyChanged, but it still goes through the virtual
    /// raise_ErrorsChanged, which subclasses can override.
    /// </summary>
    public void RaiseErrorsChanged(string propertyName) {
        this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Read from the handle on every access rather than cached, so after ReleaseResources calls
    /// reset it returns whatever the slot then holds.
    /// </summary>
    public unsafe global::ISurfaceOffsetManager.IEditableGeometryType* RawNativeModel {
        get {
            global::ISurfaceOffsetManager.IEditableGeometryType* value = this.m_spNativeModel.GetEditableGeometryType();
            System.GC.KeepAlive(this);
            return value;
        }
    }
    
    /// <summary>
    /// Owns the native pointer; reset during ReleaseResources and disposed last in Dispose.
    /// </summary>
    protected readonly global::NativeEditableGeometryHandle5 m_spNativeModel;
    
    /// <summary>
    /// Keeps the model subscription alive; disposed after ReleaseResources and before
    /// m_spNativeModel.
    /// </summary>
    private readonly global::NativeEditableGeometryObserverHandle m_spModelObserverImpl;
    
    /// <summary>
    /// Each call combines one more setter into a single multicast delegate, kept in call order;
    /// ReleaseResources invokes it once with null, so a setter registered on every non-null
    /// assignment runs once per registration.
    /// </summary>
    protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter) {
        this.m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(System.Delegate.Combine(this.m_CommandDestroyer, setter)));
        System.GC.KeepAlive(this);
    }
    
    private bool m_IsDisposed;
    
    private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
    
    private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's value, with an observer of its model that reports its changes here.
    /// </summary>
    protected unsafe OffsetGeometryTypeViewModelBase(global::ISurfaceOffsetManager.IEditableGeometryType* value) {
        this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        this.m_spNativeModel = new global::NativeEditableGeometryHandle5(value);
        // Creation order is the reverse of teardown: the observer is built last and disposed first
        // after the release step.
        this.m_spModelObserverImpl = new global::NativeEditableGeometryObserverHandle((OpaqueBlock073*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void ReleaseResources() {
        // The local copy lets the field be cleared after the call. Invoking it with null runs
        // every registered setter in order, and the setters shown in the subclasses then store
        // null and dispose their old command if it is IDisposable.
        System.Action<System.Windows.Input.ICommand> spCommandDestroyer = this.m_CommandDestroyer;
        if ((spCommandDestroyer != null)) {
            spCommandDestroyer(null);
            // Cleared so that a second release does not run the command setters again.
            this.m_CommandDestroyer = null;
        }
        foreach (System.Delegate destroyer in this.m_PropertyDestroyers) {
            destroyer.DynamicInvoke(new object[1] {
                    null});
        }
        // Releases the native object here; the handle object itself is disposed later in Dispose.
        this.m_spNativeModel.reset();
        if ((this.m_IsDisposed == false)) {
            this.m_IsDisposed = true;
        }
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // With disposing false this method releases nothing.
        if (disposing) {
            // The nested finally blocks keep the observer and native handle disposals running even
            // if ReleaseResources or the observer's Dispose throws.
            try {
                this.ReleaseResources();
            }
            finally {
                try {
                    this.m_spModelObserverImpl.Dispose();
                }
                finally {
                    this.m_spNativeModel.Dispose();
                }
            }
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        // Called after the full release so that a finalizer, if the type has one, does not start
        // Dispose(false) later.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    public virtual System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // No errors are recorded on this view model: HasErrors is always false.
        return System.Array.Empty<object>();
    }
}
}
