/*
 * Holds a native surface-from-solids manager through a handle for the view model's life and
 * watches the manager's model, raising PropertyChanged with an empty name whenever the observer
 * calls back. Derived dialogs register setters for their command and editable-property fields.
 * Disposing with true runs Cleanup, which calls each setter with null and then resets the manager
 * handle, and afterwards disposes the observer and then the handle. Error notification is present,
 * but no errors are ever reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class FromSolidsNativeViewModel: System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly NativeSurfaceFromSolidsHandle m_spNativeModel;

        private readonly NativeModelObserverHandle9 m_spModelObserverImpl;

        private bool m_IsDisposed;
        
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Holds the typed setters as plain Delegate so one list can mix bool, int and
        /// attributes-method properties.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe FromSolidsNativeViewModel(global::ISurfaceFromSolidsManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeSurfaceFromSolidsHandle(manager);
            // The callback raises a single empty-name notification, which by the
            // INotifyPropertyChanged convention asks bound views to re-read every property.
            m_spModelObserverImpl = new NativeModelObserverHandle9((OpaqueBlock070*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void Cleanup()
        {
            if(m_CommandDestroyer != null)
            {
                // Invoking the multicast delegate once with null runs every registered command
                // setter, each clearing its field. The field is then cleared so a second Cleanup
                // skips this step.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }
            
            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });
            
            // The reset comes after the setters have run, so commands and properties that may call
            // through RawNativeModel are already cleared.
            m_spNativeModel.reset();
            
            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Both accessors lock on this instance, so the read-modify-write of the handler field
            // is not interleaved between threads.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, PropertyChangedEventArgs args)
        {
            // The local copy keeps the null check and the call on the same delegate even if a
            // handler is removed in between.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(System.Object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        public unsafe global::ISurfaceFromSolidsManager* RawNativeModel
        {
            get
            {
                // Reads the pointer the handle holds at each call, so callers such as command
                // lambdas get the handle's current pointer rather than one captured earlier.
                global::ISurfaceFromSolidsManager* ret = m_spNativeModel.GetNativePointer();
                System.GC.KeepAlive(this);
                
                return ret;
            }
        }
        
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            // The three typed overloads differ only in the setter's parameter type. Each one
            // appends, so registering the same property twice makes Cleanup call its setter twice.
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        
        protected void RegisterAttributesPropertyDestroyer(Action<ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.EditableAttributesMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        
        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Cleanup, the observer's Dispose and the handle's Dispose each run even if an
                // earlier step throws, because every later step sits in a finally. With false,
                // nothing is released here.
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed only after Dispose(true) has finished, as in the standard
            // dispose pattern.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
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
