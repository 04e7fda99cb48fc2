/*
 * Connects a view model to a native surface edit manager. The constructor holds the manager
 * pointer in a handle. It also registers a callback on a native model that raises PropertyChanged
 * with an empty name. Derived classes register setter delegates here from their own property
 * setters. Dispose(true) runs DestroyViewModel, which calls each registered setter with null and
 * resets the manager handle, and then disposes the observer and the handle. Error reporting is a
 * stub: HasErrors is false and GetErrors returns an empty array.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an instance of this class into its own
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ManagedViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Owns the manager pointer. DestroyViewModel resets it first, and Dispose(true) disposes
        /// it last.
        /// </summary>
        protected readonly NativeSurfaceEditModelHandle m_spNativeModel;

        /// <summary>
        /// Owns the native observer created in the constructor. It is disposed before
        /// m_spNativeModel during Dispose(true).
        /// </summary>
        readonly NativeModelObserverHandle2 m_spModelObserverImpl;
        /// <summary>
        /// Set once teardown has run. It is not read in this class.
        /// </summary>
        bool m_IsDisposed;
        protected bool m_InPropertyDestroyer;
        #region Constructors, Destructors, and Initalization functions

        /// <summary>
        /// Holds the surface edit manager (null for a dialog on another manager, which reaches its
        /// own manager itself), with an observer of model, the dialog's manager's model, that
        /// reports its changes here.
        /// </summary>
        protected unsafe ManagedViewModelBase(ISurfaceEditManager* manager, IObservableModel* model)
        {
            // The handle is created before the observer, so the manager pointer is already held if
            // the native side calls back while the observer is being created.
            m_spNativeModel = new NativeSurfaceEditModelHandle(manager);
            // An empty property name means "all properties changed" to WPF bindings, so each
            // callback from the native model makes bound controls re-read every property. The
            // returned observer pointer is owned by NativeModelObserverHandle2 from here on.
            m_spModelObserverImpl = new NativeModelObserverHandle2((OpaqueBlock049*)Module1.ObserveModel(model, () => RaisePropertyChanged(string.Empty)));
        }

        System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegate list is being rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine( m_PropertyChanged, value );
                GC.KeepAlive( this );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove( m_PropertyChanged, value );
                GC.KeepAlive( this );
            }
        }

        protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot leave a null to invoke.
            var _ = m_PropertyChanged;
            if ( _ != null )
                _(sender, args);
        }

        /// <summary>
        /// Public, so code outside the class can force a refresh. Passing an empty string refreshes
        /// every bound property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine( m_ErrorsChanged, value );
                GC.KeepAlive( this );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove( m_ErrorsChanged, value );
                GC.KeepAlive( this );
            }
        }

        protected virtual void raise_ErrorsChanged(System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Same local-copy pattern as raise_PropertyChanged.
            var _ = m_ErrorsChanged;
            if ( _ != null )
                _(sender, args);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads the pointer through the handle on every access instead of caching it, so callers
        /// get whatever the handle holds at that moment.
        /// </summary>
        public unsafe ISurfaceEditManager* RawNativeModel
        {
            get 
            { 
                var _ = m_spNativeModel.@get();
                GC.KeepAlive( this );
                return _;
            }
        }
        #endregion

        #region Private Member Variables

        /// <summary>
        /// All typed Register overloads add to the same list. The parameter type only lets a
        /// derived setter be passed as a typed lambda. Each entry is later invoked with a null
        /// argument, so it must accept null and must not register again when it gets null.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer( System.Action<EditableBoolViewModel> setter )
        {
            m_PropertyDestroyers.Add( setter );
            GC.KeepAlive( this );
        }

        protected void RegisterDoublePropertyDestroyer( System.Action<EditableDoubleViewModel> setter )
        {
            m_PropertyDestroyers.Add( setter );
            GC.KeepAlive( this );
        }

        protected void RegisterStringPropertyDestroyer( System.Action<EditableStringViewModel> setter )
        {
            m_PropertyDestroyers.Add( setter );
            GC.KeepAlive( this );
        }

        protected void RegisterIntPropertyDestroyer( System.Action<EditableIntViewModel> setter )
        {
            m_PropertyDestroyers.Add( setter );
            GC.KeepAlive( this );
        }

        /// <summary>
        /// For setter types with no typed overload. The delegate must take exactly one
        /// reference-type parameter, because DynamicInvoke passes it a single null.
        /// </summary>
        protected void RegisterPropertyDestroyer( System.Delegate setter )
        {
            m_PropertyDestroyers.Add( setter );
            GC.KeepAlive( this );
        }
        System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        protected void RegisterCommandDestroyer( System.Action<System.Windows.Input.ICommand> setter )
        {
            // Command setters are combined into one multicast delegate, so a single call runs them
            // all in registration order.
            m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine( m_CommandDestroyer, setter );
            GC.KeepAlive( this );
        }
        /// <summary>
        /// Duplicates are kept: registering the same setter twice makes it run twice during
        /// teardown.
        /// </summary>
        readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<Delegate>();
        #endregion

        /// <summary>
        /// Teardown order: commands first, then properties, then the manager handle.
        /// </summary>
        void DestroyViewModel()
        {
            if ( m_CommandDestroyer != null )
            {
                m_CommandDestroyer( null );
                // Clearing the field makes a second DestroyViewModel call skip the commands.
                m_CommandDestroyer = null;
            }
            // The list must not change during this loop. A setter that registered again when given
            // null would add to the list while it is being enumerated, and the enumeration would
            // throw InvalidOperationException.
            foreach ( var _ in m_PropertyDestroyers )
            {
                // The cast only types the null. DynamicInvoke passes that single null to whatever
                // one-parameter delegate was stored.
                _.DynamicInvoke( (System.Windows.Input.ICommand)null );
            }
            // Reset comes after every setter has run, so any disposal those setters trigger
            // happens while the handle still holds the manager.
            m_spNativeModel.reset();
            if ( !m_IsDisposed )
                m_IsDisposed = true;
        }


        /// <summary>
        /// With disposing false nothing here runs.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer and the handle are disposed
                // even if a destroyer throws. The observer is always disposed before the handle.
                try
                {
                    DestroyViewModel();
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
            // Explicit disposal has already released everything, so finalization of this object is
            // suppressed.
            System.GC.SuppressFinalize(this);
            GC.KeepAlive( this );
        }

        /// <summary>
        /// Always false, which matches GetErrors returning an empty array. RaiseErrorsChanged
        /// therefore announces changes for which no errors are ever reported.
        /// </summary>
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
