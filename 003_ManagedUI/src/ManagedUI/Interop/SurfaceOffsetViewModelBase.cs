/*
 * Wraps the native surface offset manager for binding. The constructor stores the manager pointer
 * in a handle and subscribes an observer to the manager's model; the observer's callback raises
 * PropertyChanged with an empty name. Subclasses register setters for commands and for bool,
 * double, string and geometry-type child properties. On Dispose(true), ReleaseResources calls
 * every setter with null and resets the manager handle, and then the observer handle and the
 * manager handle are disposed in that order. GC.KeepAlive keeps the object reachable until each
 * native access has returned.
 */
namespace ManagedUI.Interop {

[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class SurfaceOffsetViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
    private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
        // Synchronized locks on this instance, so concurrent add and remove calls can't lose a
        // handler while the immutable delegate is being recombined.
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
        // The local copy stops a concurrent unsubscribe from nulling the delegate between the test
        // and the call.
        System.ComponentModel.PropertyChangedEventHandler eventsource = this.m_PropertyChanged;
        if ((eventsource != null)) {
            eventsource(sender, args);
        }
    }
    
    /// <summary>
    /// An empty propertyName, as the observer passes, means every property may have changed, so
    /// bindings reread all of them.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName) {
        this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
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
    
    public void RaiseErrorsChanged(string propertyName) {
        this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    
    public unsafe global::ISurfaceOffsetManager* RawNativeModel {
        get {
            // Not cached, so each read follows the slot, including after reset has run in
            // ReleaseResources.
            global::ISurfaceOffsetManager* value = this.m_spNativeModel.GetNativeModel();
            System.GC.KeepAlive(this);
            return value;
        }
    }
    
    protected readonly global::NativeSurfaceOffsetManagerHandle m_spNativeModel;
    
    /// <summary>
    /// All four typed Register methods add to the same list in call order; the typed parameter only
    /// limits what a subclass can pass. Each setter is later called once with null, so a setter
    /// registered twice runs twice.
    /// </summary>
    protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter) {
        this.m_PropertyDestroyers.Add(setter);
        System.GC.KeepAlive(this);
    }
    
    protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter) {
        this.m_PropertyDestroyers.Add(setter);
        System.GC.KeepAlive(this);
    }
    
    protected void RegisterStringPropertyDestroyer(System.Action<EditableStringViewModel> setter) {
        this.m_PropertyDestroyers.Add(setter);
        System.GC.KeepAlive(this);
    }
    
    protected void RegisterGeometryTypePropertyDestroyer(System.Action<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.EditableGeometryTypeViewModel> setter) {
        this.m_PropertyDestroyers.Add(setter);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Keeps the model subscription alive; disposed after ReleaseResources and before the manager
    /// handle.
    /// </summary>
    private readonly global::NativeModelObserverHandle10 m_spModelObserverImpl;
    
    /// <summary>
    /// Commands go into a separate multicast delegate rather than the list, so all of them are
    /// cleared in one call before any child property is.
    /// </summary>
    protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter) {
        this.m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(System.Delegate.Combine(this.m_CommandDestroyer, setter)));
        System.GC.KeepAlive(this);
    }
    
    private bool m_IsDisposed;
    
    private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
    
    /// <summary>
    /// Never cleared by ReleaseResources, so a second Dispose calls every property setter with null
    /// again.
    /// </summary>
    private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
    
    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe SurfaceOffsetViewModelBase(global::ISurfaceOffsetManager* manager) {
        this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        this.m_spNativeModel = new global::NativeSurfaceOffsetManagerHandle(manager);
        this.m_spModelObserverImpl = new global::NativeModelObserverHandle10((OpaqueBlock074*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }
    
    private void ReleaseResources() {
        // Commands are cleared first, and the field is then nulled so that a repeated Dispose does
        // not run them again.
        System.Action<System.Windows.Input.ICommand> spCommandDestroyer = this.m_CommandDestroyer;
        if ((spCommandDestroyer != null)) {
            spCommandDestroyer(null);
            this.m_CommandDestroyer = null;
        }
        // DynamicInvoke is needed because the list mixes Action types with different parameter
        // types. It wraps a setter's exception in TargetInvocationException, which stops the loop
        // and skips reset, although the finally blocks in Dispose still run.
        foreach (System.Delegate destroyer in this.m_PropertyDestroyers) {
            destroyer.DynamicInvoke(new object[1] {
                    null});
        }
        // Releases the manager object; the handle object itself is disposed later in Dispose.
        this.m_spNativeModel.reset();
        if ((this.m_IsDisposed == false)) {
            this.m_IsDisposed = true;
        }
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Only the disposing path does any work; Dispose(false) at this level releases nothing.
        if (disposing) {
            // The nested finally blocks keep both handles' Dispose calls running even if an
            // earlier step throws.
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
        // Suppresses finalization once the full release has run.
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
