/*
 * A view model base that wraps a native editable offset-direction model, held by a
 * NativeValueObserverHandle, and implements property-change and error-change notification with
 * hand-written event accessors. Subscribers are kept in two private delegate fields. The raise_
 * methods invoke those delegates, and RaisePropertyChanged and RaiseErrorsChanged build the event
 * arguments from a property name. Subclasses use m_InPropertyDestroyer and RaisePropertyChanged in
 * their Destroy methods and can register teardown delegates through RegisterPropertyDestroyer.
 * Dispose(true) calls OnDispose, then disposes the model observer handle and finally the native
 * model handle; Dispose(false) releases nothing.
 */
namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(type:typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class EditableOffsetDirectionViewModel2 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        /// <summary>
        /// These are static, so one value is shared by every instance of the class.
        /// </summary>
        public static global::System.String IsInvalidPropertyName;
        public static global::System.String ErrorSeverity;
        public static global::System.String WarningSeverity;
        public static global::System.String InformationSeverity;
        /// <summary>
        /// Holds the combined PropertyChanged subscribers. The add and remove accessors replace it
        /// with a new delegate on every change.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChaneEvent;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangeEvent;
        /// <summary>
        /// Owns the pointer to the native editable model. RawNativeModel reads through it, and
        /// Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::NativeValueObserverHandle m_spNativeModel;
        /// <summary>
        /// A raw native pointer with no owning handle in this class; Dispose does not touch it.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the Destroy...Property methods in subclasses. It is protected so that
        /// subclasses can read and set it.
        /// </summary>
        protected global::System.Boolean m_InPropertyDestroyer;
        private readonly global::NativeModelObserverHandle7 m_spModelObserver;
        private global::System.Boolean m_IsDisposed;
        /// <summary>
        /// A multicast delegate of registered destroyers. It starts as null and grows only through
        /// RegisterPropertyDestroyer.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;
        
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance while the accessor runs, so concurrent add and
            // remove calls cannot lose each other's updates. Combining with a null handler leaves
            // the list unchanged.
            [System.Runtime.CompilerServices.MethodImpl(methodImplOptions:System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                PropertyChaneEvent = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)PropertyChaneEvent, b:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(methodImplOptions:System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last occurrence of value. Removing a handler that was
                // never added leaves the list as it was.
                PropertyChaneEvent = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(source:(global::System.Delegate)(object)PropertyChaneEvent, value:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
        }
        
        /// <summary>Raises a property changed event.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(global::System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot make the call hit null. With no
            // subscribers, nothing is raised.
            global::System.ComponentModel.PropertyChangedEventHandler e = PropertyChaneEvent;
            if (e != null)
            {
                e.Invoke(sender:sender, e:args);
            }
        }
        
        /// <summary>Raises a property changed event.</summary>
        public virtual void RaisePropertyChanged(global::System.String propertyName)
        {
            // Always passes this as the sender. The name goes into PropertyChangedEventArgs
            // unchanged, and WPF treats a null or empty name as "all properties changed".
            this.raise_PropertyChanged(sender:this, args:new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// A get-only auto-property, so it can only be assigned in a constructor. Otherwise it
        /// stays false.
        /// </summary>
        public virtual global::System.Boolean HasErrors
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        
        /// <summary>Occurs when the validation errors have changed for a property or for the entire object.</summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(methodImplOptions:System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Uses the same locking and combining as PropertyChanged, but on the separate
                // ErrorsChangeEvent list.
                ErrorsChangeEvent = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)ErrorsChangeEvent, b:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(methodImplOptions:System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangeEvent = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(source:(global::System.Delegate)(object)ErrorsChangeEvent, value:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
        }
        
        /// <summary>Raises an errors changed event.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(global::System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> e = ErrorsChangeEvent;
            if (e != null)
            {
                e.Invoke(sender:sender, e:args);
            }
        }
        
        /// <summary>Raises an errors changed event.</summary>
        public void RaiseErrorsChanged(global::System.String propertyName)
        {
            // Wraps propertyName in DataErrorsChangedEventArgs. This method is not virtual, but
            // raise_ErrorsChanged is.
            this.raise_ErrorsChanged(sender:this, args:new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        public global::System.Boolean IsInvalid
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        
        [global::System.ComponentModel.Browsable(browsable:false)]
        public unsafe global::IWireframeLineNormalGridManager.IEditableOffsetDirection* RawNativeModel
        {
            get
            {
                // GetPointer reads the native address stored at the handle's pointer. KeepAlive
                // stops the instance, and with it the handle, from being finalized before that
                // read finishes.
                global::IWireframeLineNormalGridManager.IEditableOffsetDirection* result = m_spNativeModel.GetPointer();
                global::System.GC.KeepAlive(obj:this);
                return result;
            }
        }
        
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // Adds destroyer only if it is not already in the invocation list. Delegates compare
            // equal when they share the same target and method, so registering one instance's
            // destroy method twice leaves a single entry. With an empty list, Combine(null,
            // destroyer) simply returns destroyer.
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf<global::System.Delegate>(array:m_PropertyDestroyer.GetInvocationList(), value:destroyer) == -1)
            {
                m_PropertyDestroyer = (global::System.Action)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)m_PropertyDestroyer, b:(global::System.Delegate)(object)destroyer));
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
        /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
        {
            // Only the disposing path does any work: OnDispose, then the model observer handle,
            // then the native model handle, each in its own finally so a throw in one step still
            // runs the next. No flag is checked here, so a second call runs these steps again.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    try
                    {
                        ((global::System.IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((global::System.IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }
        
        /// <summary>Implementation of the IDisposable interface in C++/CLI style.</summary>
        public void Dispose()
        {
            // SuppressFinalize after Dispose(true) takes the instance off the finalization queue,
            // so the Dispose(false) path does not run later.
            this.Dispose(disposing:true);
            global::System.GC.SuppressFinalize(obj:this);
            global::System.GC.KeepAlive(obj:this);
        }
    }
}
