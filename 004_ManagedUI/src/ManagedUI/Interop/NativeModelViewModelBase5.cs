/*
 * Wraps a native surface-fence manager for data binding. It keeps a SurfaceFenceManagerHandle to
 * the model and a FenceObserverHandle, and it offers PropertyChanged and ErrorsChanged events with
 * hand-written accessors. It also collects the property-destroyer delegates that subclasses
 * register. Subclasses call RaisePropertyChanged or RaiseErrorsChanged to notify. Public Dispose
 * runs Dispose(true), which destroys property value expressions, then the observer handle, then
 * the model handle, and then suppresses finalization.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.ComTypes;
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceFenceNativeViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>Identifies the <see cref="IsInvalid"/> property.</summary>
        public static string IsInvalidPropertyName;
        
        /// <summary>Identifies the <see cref="ErrorSeverity"/> property.</summary>
        public static string ErrorSeverity;
        
        /// <summary>Identifies the <see cref="WarningSeverity"/> property.</summary>
        public static string WarningSeverity;
        
        /// <summary>Identifies the <see cref="InformationSeverity"/> property.</summary>
        public static string InformationSeverity;
        
        /// <summary>
        /// Backing delegate for PropertyChanged. The custom accessors combine handlers into it and
        /// remove them from it.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedInternal;
        
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInternal;
        
        /// <summary>Internal reference to the native model.</summary>
        protected readonly unsafe SurfaceFenceManagerHandle m_spNativeModel;
        
        /// <summary>Internal pointer to a proxied model observer.</summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        /// <summary>Set to TRUE when executing the property destroyer for the expression evaluator.</summary>
        protected bool m_InPropertyDestroyer;
        
        /// <summary>
        /// Observer handle released by Dispose(true) before the model handle.
        /// </summary>
        private readonly unsafe FenceObserverHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Multicast delegate of registered destroyers. It stays null until the first
        /// RegisterPropertyDestroyer call.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        private void __SetPtr()
        {}
        
        /// <summary>Occurs when a property value changes.</summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance for the duration of the accessor. Two threads
            // subscribing at once therefore cannot both combine from the same old list and lose
            // one handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedInternal = ((PropertyChangedEventHandler)global::System.Delegate.Combine(((global::System.Delegate)(this.PropertyChangedInternal)), ((global::System.Delegate)(value))));
                global::System.GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedInternal = ((PropertyChangedEventHandler)global::System.Delegate.Remove(((global::System.Delegate)(this.PropertyChangedInternal)), ((global::System.Delegate)(value))));
                global::System.GC.KeepAlive(this);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler list is copied to a local first, so a removal on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler eventHandler_Local = this.PropertyChangedInternal;
            if ((eventHandler_Local != null))
            {
                eventHandler_Local(sender, args);
            }
        }
        
        /// <summary>Raises the <see cref="PropertyChanged"/> event for the specified <paramref name="propertyName" />.</summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always sends this as the sender, with propertyName passed through unchanged.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>Occurs when a model's validation state changes.</summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same locking rule as PropertyChanged, applied to the ErrorsChanged list.
                this.ErrorsChangedInternal = ((EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Combine(((global::System.Delegate)(this.ErrorsChangedInternal)), ((global::System.Delegate)(value))));
                global::System.GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedInternal = ((EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Remove(((global::System.Delegate)(this.ErrorsChangedInternal)), ((global::System.Delegate)(value))));
                global::System.GC.KeepAlive(this);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Snapshot before the null check, for the same reason as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> eventHandler_Local = this.ErrorsChangedInternal;
            if ((eventHandler_Local != null))
            {
                eventHandler_Local(sender, args);
            }
        }
        
        /// <summary>Raises <see cref="ErrorsChanged"/> event for the specified property.</summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            // Wraps the name in DataErrorsChangedEventArgs with this as the sender.
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>For debugging purposes access the native object model.</summary>
        [Browsable(false)]
        public unsafe ISurfaceFenceManager* RawNativeModel
        {
            get
            {
                ISurfaceFenceManager* fabricatedReturnValue_Local;
                try
                {
                    // Reads the interface pointer through the model handle. KeepAlive in the
                    // finally keeps this object, and so the handle, reachable until the read
                    // returns.
                    fabricatedReturnValue_Local = this.m_spNativeModel.GetHandle();
                }
                finally
                {
                    global::System.GC.KeepAlive(this);
                }
                return fabricatedReturnValue_Local;
            }
        }
        
        /// <summary>Registers a property destroyer.</summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is added only when it is not already in the invocation list. Delegate
            // equality compares target and method, so registering the same destroyer twice leaves
            // one entry and it runs once. On the first call the field is null, and Combine(null,
            // d) returns d itself.
            if (((this.m_PropertyDestroyer == null) 
                        || (global::System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                this.m_PropertyDestroyer = ((global::System.Action)(global::System.Delegate.Combine(((global::System.Delegate)(this.m_PropertyDestroyer)), ((global::System.Delegate)(destroyer)))));
            }
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>Free all references to native instances.</summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool Valid0)
        {
            // Only the explicit path (true) releases anything. Expressions are destroyed first,
            // then the observer handle, then the model handle, and the finally blocks make each
            // step run even if the previous one throws. With false this method does nothing.
            if (Valid0)
            {
                try
                {
                    this.DestroyPropertyValueExpressions();
                }
                finally
                {
                    try
                    {
                        ((global::System.IDisposable)this.m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((global::System.IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// SuppressFinalize follows Dispose(true), so the finalization path is not run again after
        /// an explicit dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
