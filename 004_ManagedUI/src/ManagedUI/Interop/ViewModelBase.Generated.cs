/*
 * Managed base for a view model over the native drafting cross hatch manager, built the same way
 * as the leader base. It has a handle owning the manager, a handle owning its model observer,
 * synchronized PropertyChanged and ErrorsChanged events, and a list of registered teardown
 * actions. It also wraps a native hatch pattern reference collection pointer in a
 * HatchPatternReferenceCollection for derived view models. Dispose(true) calls DisposeCore,
 * disposes the observer handle and finally the manager handle, with nested finally blocks so each
 * of the three steps is attempted.
 */
namespace ManagedUI.Interop
{

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    
    /// <summary>Supplies a default base implementation of the <see cref="IViewModelBase" />
    /// interface for the drafting cross hatch manager.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ModelViewModelBase4 : IViewModelBase, IDisposable
    {

        #region Fields

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Null until the first subscription; the add and remove accessors replace the whole
        /// delegate each time.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Shared with derived classes. RawNativeModel dereferences it, and Dispose releases it
        /// after the observer.
        /// </summary>
        protected readonly DraftingCrossHatchHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeObserverHandle11 m_spModelObserver;

        /// <summary>Stores whether or not the object has been disposed.</summary>
        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #endregion

        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized attribute serializes add and remove on this instance, so two
            // threads combining at once cannot drop a subscriber.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region Properties

        /// <summary><para>Gets a reference to the <see cref="RawNativeModel" /> associated
        /// with this instance.</para></summary>
        /// <value>The raw native model.</value>
        [Browsable(false)]
        public unsafe IDraftingCrossHatchManager* RawNativeModel
        {
            get
            {
                // The handle hands back the manager pointer it holds. KeepAlive stops this
                // instance from being collected while that read is in progress.
                IDraftingCrossHatchManager* model = this.m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return model;
            }
        }

        #endregion

        #region Methods

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reading the delegate once into a local keeps the null check and the invocation on
            // the same value, even if a subscriber is removed concurrently.
            PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if(handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Same single read as raise_PropertyChanged, for the errors event.
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if(handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Keeps the multicast list free of duplicates. A null list always accepts the first
            // action. After that, LastIndexOf compares by delegate equality (same target and
            // method), so a second registration of one bound method is ignored.
            if(m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        /// <summary>Tears down this instance and its resources.</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Work happens only when disposing is true; the finalizer path leaves the handles
            // untouched here.
            if(disposing)
            {
                try
                {
                    // Runs before the handles are released, so DisposeCore can still reach the
                    // native manager and observer.
                    DisposeCore();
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
        /// <para>Disposes resources used by this type.</para>
        /// </summary>
        public void Dispose()
        {
            // Routes through the virtual Dispose, so overrides in derived view models run first.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected unsafe void CreateHatchPatternReferences(ref HatchPatternReferenceCollection field, IHatchPatternReferenceCollection* collection)
        {
            // Wraps the native collection in a new managed collection and stores it through the
            // ref parameter. Any collection the field held before is replaced without being
            // disposed. The new one is torn down by its own Dispose, which destroys its native
            // observer and disposes each non-null item.
            field = new HatchPatternReferenceCollection((global::NativeHatchPatternCollection*)collection);
        }

        #endregion

    }

}
