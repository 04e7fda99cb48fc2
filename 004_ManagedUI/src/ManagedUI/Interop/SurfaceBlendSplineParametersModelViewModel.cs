/*
 * Base view model that lets a native surface blend spline parameters object take part in binding
 * and property grids. Subscribers attach to PropertyChanged and ErrorsChanged through locked
 * accessors and are notified through RaisePropertyChanged and RaiseErrorsChanged. RawNativeModel
 * hands out the interface pointer held by m_spNativeModel. Derived classes register per-property
 * teardown delegates, and Dispose(true) runs DestroyProperties, then disposes the observer handle,
 * then the native model handle.
 */
using System;
using System.ComponentModel; 
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceBlendSplineParametersModelViewModel : IViewModelBase,  IDisposable
    {
        #region Fields
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;

        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        #endregion

        #region Events
        
        /// <summary>
        /// Holds the whole invocation list. Each add or remove stores a newly combined delegate
        /// instead of changing the old one.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged0;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // MethodImplOptions.Synchronized locks on this instance for the accessor, so two
            // threads subscribing at once cannot drop each other's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Combine(PropertyChanged0, value);
                GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Remove(PropertyChanged0, value);
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local snapshot stops a handler that another thread removes after the null check
            // from causing a null invocation.
            PropertyChangedEventHandler temp = PropertyChanged0;
            if (temp != null)
                temp(sender, args);
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged0;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> temp = ErrorsChanged0;
            if (temp != null)
                temp(sender, args);
        }
        
        
        #endregion
        
        #region Private/Protected Fields
        
        /// <summary>
        /// Readonly and set only during construction. RawNativeModel reads through it, and
        /// Dispose(true) disposes it after the observer.
        /// </summary>
        protected readonly global::SurfaceBlendSplineParametersHandle m_spNativeModel;

        /// <summary>
        /// This property returns the RawNativeModel.
        /// It returns an unmanaged pointer to the native object.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfaceBlendSplineParameters* RawNativeModel
        {
            get
            {
                // KeepAlive holds this view model, and with it the handle, reachable until
                // GetModel has returned.
                var returnValue2 = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return returnValue2;
            }
        }
        
        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Each Destroy...Property method in the derived view model sets this to true.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        #endregion
        
        #region Creation and Destruction Methods
        
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Skips delegates that are already present. Because delegate equality compares target
            // and method, registering the same method on the same instance a second time is
            // ignored. When m_PropertyDestroyer is null, Combine simply returns the new delegate.
            if ((m_PropertyDestroyer == null) || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        
        private readonly global::SurfaceBlendSplineParametersObserverHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        private Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path does any work here. The nested finally blocks mean the
            // observer and model handles are still disposed if DestroyProperties throws, and the
            // model handle is still disposed if the observer throws.
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after teardown means the runtime will not also run a
            // finalizer for this object later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        #endregion
        
        #region Callback Handling

        #region Raise Errors Changed Event Methods

        public void RaiseErrorsChanged(string propertyName)
        {
            // With this view model as sender, listeners can call back into it to read the errors
            // for propertyName.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #endregion
    }
}
