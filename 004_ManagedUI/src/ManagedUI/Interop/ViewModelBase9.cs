using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

// ReSharper disable EmptyNamespace
namespace ManagedUI.Interop
// ReSharper restore EmptyNamespace
{
    /// <summary>
    /// Implements the <see cref="IViewModelBase"/> interface found in this project.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase9 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These static strings start as null until something assigns them.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        private event PropertyChangedEventHandler m_PropertyChanged;

        /// <summary>
        /// Holds the member variable for the ErrorsChanged event.
        /// </summary>
        private event EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Holds the handle of the native model.
        /// </summary>
        protected readonly SurfaceExtendManagerHandle m_spNativeModel;

        /// <summary>
        /// Holds the native model proxy.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set to true while a property destroyer runs.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Holds the handle of the native model observer.
        /// </summary>
        private readonly ModelObserverHandle m_spModelObserver;

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ViewModelBase9(global::ISurfaceExtendManager* manager)
        {
            m_spNativeModel = new SurfaceExtendManagerHandle(manager);
            m_spModelObserver = new ModelObserverHandle(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized attribute locks on this instance, so adding and removing handlers
            // from different threads cannot lose a combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine keeps duplicates, so a handler added twice is called twice and
                // must be removed twice.
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="args">The event data.</param>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so a handler removed on another thread after
            // the null check cannot cause a NullReferenceException.
            PropertyChangedEventHandler eventClient = m_PropertyChanged;
            if (eventClient != null)
            {
                eventClient(sender, args);
            }
        }
        /// <summary>
        /// Notifies observers invalidates the property associated with the
        /// specified property name, if any.
        /// </summary>
        /// <param name="propertyName">Specifies the string name of the property that
        /// invalidate a property value.</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // This never checks whether the name matches a real property; WPF treats a null or
            // empty name as a sign that every property changed.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Occurs when the validation errors have changed for a property or
        /// for the entire object.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Locks on this instance, the same as PropertyChanged.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged,
                    value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged,
                    value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the ErrorsChanged event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="args">The event data.</param>
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // The handler is copied to a local for the same reason as in raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> eventClient = m_ErrorsChanged;
            if (eventClient != null)
            {
                eventClient(sender, args);
            }
        }
        /// <summary>
        /// Occurs when the validation errors have changed for a property or
        /// for the entire object.
        /// </summary>
        /// <param name="propertyName">Specifies the string name of the property that
        /// invalidate a property value.</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the corresponding raw native model.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISurfaceExtendManager* RawNativeModel
        {
            get
            {
                // The pointer is read again on every access; it is not cached, so a reset of the
                // handle is seen by the next read.
                global::ISurfaceExtendManager* retVal = m_spNativeModel.get();
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Holds the list of delegates used when implementing dynamic implementations.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Contains the property destroyer.
        /// </summary>
        /// <param name="destroyer">Holds a delegate invoked when destroying dynamic
        /// implemented properties.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer that is already registered is not added again, so each destroyer runs
            // only once even if this method is called more than once with it.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool isDisposing)
        {
            // The managed path releases the view state first, then the observer handle, then the
            // model handle. Each step sits in a finally, so a failure in an earlier step still
            // releases the handles. The finalizer path does nothing here.
            if (isDisposing)
            {
                try
                {
                    ReleaseViewState();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Releases the resources (if any) associated with this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed only after Dispose(true) returns; if Dispose throws, the
            // finalizer can still run later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
