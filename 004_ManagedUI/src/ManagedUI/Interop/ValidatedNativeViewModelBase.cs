/*
 * The bindable base for editable geometry-type values. It holds a NativeGeometryHandle2 to the
 * native model and a NativeValueHandle2 observer, and adds the read-only validation flags
 * HasErrors and IsInvalid to change notification. PropertyChanged and ErrorsChanged use
 * synchronized accessors, and their raise methods snapshot the handler list.
 * EditableValueViewModel7 and its subclasses chain their Dispose(bool) overrides down to this
 * class, which releases its two handles last.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.ComTypes;
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ValidatedNativeViewModelBase : IViewModelBase, IDisposable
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
        /// Delegate list behind PropertyChanged, changed only inside the synchronized accessors.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedInternal;
        
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInternal;
        
        /// <summary>Internal reference to the native model.</summary>
        protected readonly unsafe NativeGeometryHandle2 m_spNativeModel;
        
        /// <summary>Internal pointer to a proxied model observer.</summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        /// <summary>Set to TRUE when executing the property destroyer for the expression evaluator.</summary>
        protected bool m_InPropertyDestroyer;
        
        /// <summary>
        /// Observer handle disposed in Dispose(true) ahead of the model handle.
        /// </summary>
        private readonly unsafe NativeValueHandle2 m_spModelObserver;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Destroyers collected by RegisterPropertyDestroyer. It is null until one is registered.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        private void __SetPtr()
        {}
        
        /// <summary>Occurs when a property value changes.</summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Locks this instance while the handler list is rebuilt, so concurrent subscribers are
            // not lost.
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
            // A local copy protects the invocation from a handler list that another thread empties
            // right after the check.
            PropertyChangedEventHandler eventHandler_Local = this.PropertyChangedInternal;
            if ((eventHandler_Local != null))
            {
                eventHandler_Local(sender, args);
            }
        }
        
        /// <summary>Raises the <see cref="PropertyChanged"/> event for the specified <paramref name="propertyName" />.</summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Builds the event args from the name and raises the event with this as the sender.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>Gets a value indicating whether this model has validation errors.</summary>
        /// <value><b>True</b> if validation errors exist for this model, otherwise <b>false</b>.</value>
        public virtual bool HasErrors
        {
            // A get-only auto-property can be assigned only in a constructor of this class;
            // otherwise it reads false. Through MarshalAs(U1) the getter's result crosses to
            // native code as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        
        /// <summary>Occurs when a model's validation state changes.</summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same instance lock as the PropertyChanged accessors, applied to ErrorsChanged.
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
            // Reads the list once so the null test and the call use the same delegate.
            EventHandler<DataErrorsChangedEventArgs> eventHandler_Local = this.ErrorsChangedInternal;
            if ((eventHandler_Local != null))
            {
                eventHandler_Local(sender, args);
            }
        }
        
        /// <summary>Raises <see cref="ErrorsChanged"/> event for the specified property.</summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            // The sender is always this instance, and the args carry only the property name.
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>Identifies whether this instance evaluated to an invalid or incomplete value.</summary>
        /// <value><see langword="True"/> indicates that the model is invalid or incomplete.</value>
        public bool IsInvalid
        {
            // Follows the same rules as HasErrors: it can be set only in a constructor and is
            // marshalled as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        
        /// <summary>For debugging purposes access the native object model.</summary>
        [Browsable(false)]
        public unsafe ISurfaceFenceManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                ISurfaceFenceManager.IEditableGeometryType* fabricatedReturnValue_Local;
                try
                {
                    // Goes through NativeGeometryHandle2.GetHandle, which reads the pointer stored
                    // at the start of the native block. KeepAlive holds this object until the read
                    // is done.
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
            // A destroyer is appended only if it is absent. For example, registering A, then B,
            // then A again runs A and B once each, in that order.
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
            // Teardown for the explicit path: expressions, then the observer handle, then the
            // model handle, each reached through finally even when an earlier step fails. The
            // false path has no branch here and releases nothing.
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
        /// Runs the explicit teardown, then tells the runtime not to finalize this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
