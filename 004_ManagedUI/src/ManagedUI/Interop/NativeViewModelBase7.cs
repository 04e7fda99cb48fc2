using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase7
      : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Key names and severity labels shared by validation and error reporting.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";
        #region Generated Implementation
        
        // Events
        
        /// <summary>
        /// Standard .NET INotifyPropertyChanged.PropertyChanged event
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedSubscribers;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized so concurrent subscribe and unsubscribe calls cannot lose a handler
            // when the delegate is recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedSubscribers = (PropertyChangedEventHandler)Delegate.Combine(this.PropertyChangedSubscribers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedSubscribers = (PropertyChangedEventHandler)Delegate.Remove(this.PropertyChangedSubscribers, value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Raises PropertyChanged event to notify listeners that a property has changed.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copied to a local first so an unsubscribe on another thread between the check and
            // the call cannot turn it null.
            PropertyChangedEventHandler subscribers = this.PropertyChangedSubscribers;
            if (subscribers != null)
                subscribers(sender, args);
        }
        
        /// <summary>
        /// Raises PropertyChanged event to notify listeners that a property has been changed
        /// </summary>
        /// <param name="propertyName">The name of the changed property</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Standard .NET INotifyDataErrorInfo.ErrorsChanged event
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedSubscribers;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedSubscribers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.ErrorsChangedSubscribers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedSubscribers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.ErrorsChangedSubscribers, value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Raises ErrorsChanged event to notify listeners that a property has been changed
        /// </summary>
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> subscribers = this.ErrorsChangedSubscribers;
            if (subscribers != null)
                subscribers(sender, args);
        }
        
        /// <summary>
        /// Raises ErrorsChanged event to notify binders that erros that property have changed.
        /// </summary>
        /// <param name="propertyName">The name of the changed property</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Native model tracked by this class
        /// </summary>
        protected readonly NativeEdgePointHandle m_spNativeModel;
        
        // Properties
        
        [Browsable(false)]
        public unsafe IWireframeCircleEdgePointManager* RawNativeModel
        {
            get
            {
                // Takes the pointer from the owned handle; it is valid only until m_spNativeModel
                // is disposed.
                return this.m_spNativeModel.GetEdgePointManager();
            }
        }
        
        /// <summary>
        /// Raw pointer to the Model Proxy
        /// </summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Flag indicating if delegate list is being destroyed
        /// </summary>
        protected Boolean m_InPropertyDestroyer = false;
        
        // Observer Helpers
        private readonly NativeModelObserverHandle5 m_spModelObserver;
        
        // Property Destroyers
        
        /// <summary>
        /// Destroyer for property handlers
        /// </summary>
        private Action m_PropertyDestroyer;
        
        /// <summary>
        /// Registers a callback to destroy all references 
        /// attached to properties in the class 
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // LastIndexOf compares by delegate equality, meaning the same method on the same
            // target; a null list accepts the first destroyer.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }
        
        private Boolean m_IsDisposed = false;
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Only explicit disposal releases the handles; a finalizer call does nothing here.
            if (bDisposing)
            {
                #region Safe cleanup
                
                // The nested finally blocks run in a fixed order, own cleanup, then the observer,
                // then the native model, and each step runs even if an earlier one throws.
                try
                {
                    OnDestroy();
                }
                finally
                {
                    try
                    {
                        #region Release "Observers" owned references
                        
                        // The observer is released before the model it watches.
                        this.m_spModelObserver.Dispose();
                        #endregion
                    }
                    finally
                    {
                        try
                        {
                            #region Release owned references
                            
                            this.m_spNativeModel.Dispose();
                            #endregion
                        }
                        finally
                        {
                        }
                    }
                }
                #endregion
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            // Suppressed after cleanup so the finalizer does not run again.
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
