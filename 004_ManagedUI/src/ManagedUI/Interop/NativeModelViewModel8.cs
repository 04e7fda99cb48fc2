/*
 * A view model base for the native grid manager model, with the same notification, destroyer and
 * disposal pattern as EditableOffsetDirectionViewModel2. Here the model is held by a
 * GridManagerObserver and observed through a NativeObserverHandle7, and there are no HasErrors or
 * IsInvalid properties. Property and error notifications pass through private delegate fields
 * whose add and remove accessors lock the instance. Subclasses such as DialogCommandsViewModel2
 * use RaisePropertyChanged and m_InPropertyDestroyer while tearing down their commands, and call
 * this class's Dispose to release the native handles.
 */
namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(type:typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel8 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        /// <summary>
        /// Static fields, shared across all instances and unrelated to any single native model.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Stores the PropertyChanged subscribers. It is rebuilt by Delegate.Combine or
        /// Delegate.Remove on each add or remove.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChaneEvent;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangeEvent;
        /// <summary>
        /// The handle that holds the native grid manager. RawNativeModel reads the manager pointer
        /// through GetManager, and Dispose(true) disposes this handle after the observer.
        /// </summary>
        protected readonly global::GridManagerObserver m_spNativeModel;
        /// <summary>
        /// A raw pointer that no code in this class releases.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Protected so that subclasses can mark the start of a property teardown, as the Destroy
        /// methods in DialogCommandsViewModel2 do.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Observer handle disposed in Dispose(true) before m_spNativeModel.
        /// </summary>
        private readonly global::NativeObserverHandle7 m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Registered destroyers in registration order. It is null until the first
        /// RegisterPropertyDestroyer call.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;
        
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized serializes this add with every other add and remove on the same
            // instance, so two subscribers added at once both end up in the list.
            [global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions:global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                PropertyChaneEvent = (global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)PropertyChaneEvent, b:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions:global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the last matching occurrence. A handler added twice must therefore be
                // removed twice before it stops being called.
                PropertyChaneEvent = (global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(source:(global::System.Delegate)(object)PropertyChaneEvent, value:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
        }
        
        /// <summary>Raises a property changed event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Reading the field once means the null check and the invocation use the same
            // delegate, even if another thread unsubscribes in between.
            global::System.ComponentModel.PropertyChangedEventHandler e = PropertyChaneEvent;
            if (e != null)
            {
                e.Invoke(sender:sender, e:args);
            }
        }
        
        /// <summary>Raises a property changed event.</summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // DialogCommandsViewModel2 calls this with the command name, for example "OKCommand",
            // after nulling that command's field.
            this.raise_PropertyChanged(sender:this, args:new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>Occurs when the validation errors have changed for a property or for the entire object.</summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions:global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The same synchronized combine as PropertyChanged, applied to ErrorsChangeEvent.
                ErrorsChangeEvent = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)ErrorsChangeEvent, b:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions:global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangeEvent = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(source:(global::System.Delegate)(object)ErrorsChangeEvent, value:(global::System.Delegate)(object)value));
                global::System.GC.KeepAlive(obj:this);
            }
        }
        
        /// <summary>Raises an errors changed event.</summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // With no subscribers the call does nothing; otherwise every handler in the list runs
            // in order on the calling thread.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> e = ErrorsChangeEvent;
            if (e != null)
            {
                e.Invoke(sender:sender, e:args);
            }
        }
        
        /// <summary>Raises an errors changed event.</summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            // Builds DataErrorsChangedEventArgs from the name and raises it with this as the
            // sender.
            this.raise_ErrorsChanged(sender:this, args:new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        [global::System.ComponentModel.Browsable(browsable:false)]
        public unsafe global::IWireframeLineNormalGridManager* RawNativeModel
        {
            get
            {
                // The pointer comes from the GridManagerObserver handle. KeepAlive holds the
                // instance until after the read, so a finalizer cannot run in the middle of it.
                global::IWireframeLineNormalGridManager* result = m_spNativeModel.GetManager();
                global::System.GC.KeepAlive(obj:this);
                return result;
            }
        }
        
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // The invocation-list search makes registration idempotent: a destroyer already
            // present is skipped. For example, after registering A and B, registering A again
            // leaves the list as A, B.
            if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf<global::System.Delegate>(array:m_PropertyDestroyer.GetInvocationList(), value:destroyer) == -1)
            {
                m_PropertyDestroyer = (global::System.Action)(global::System.Delegate.Combine(a:(global::System.Delegate)(object)m_PropertyDestroyer, b:(global::System.Delegate)(object)destroyer));
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
        /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The nested finally blocks make sure both handles are disposed even if OnDispose or
            // the observer's Dispose throws. The finalizer path, with disposing false, does
            // nothing here.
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
            // Runs the full disposing path first, then suppresses finalization, so the instance is
            // not also cleaned up by a later finalizer call.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(obj:this);
            global::System.GC.KeepAlive(obj:this);
        }
    }
}
