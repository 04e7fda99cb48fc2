/*
 * Managed base for a view model over the native drafting leader manager. It keeps the manager and
 * its model observer in handle objects, raises PropertyChanged and ErrorsChanged for bindings, and
 * collects per-property teardown actions. Subscriptions go through synchronized add and remove
 * accessors into private delegate fields, and the raise_ methods read those fields once before
 * invoking them. Dispose(true) runs DisposeCore, then releases the observer handle and then the
 * native manager handle. Each step sits inside a finally, so a throw in one step does not skip the
 * rest. Derived dialog view models run their own teardown before this base.
 */
namespace ManagedUI.Interop
{

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;


    /// <summary>Supplies a default base implementation of the <see cref="IViewModelBase" />
    /// interface for the drafting leader manager.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class LeaderModelViewModelBase : IViewModelBase, IDisposable
    {

        #region Fields

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Backing delegates for the two events; null means there are no subscribers.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Owns the native manager. RawNativeModel reads through it, and Dispose releases it last,
        /// after the observer.
        /// </summary>
        protected readonly DraftingLeaderHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly LeaderObserverHandle m_spModelObserver;

        /// <summary>Stores whether or not the object has been disposed.</summary>
        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #endregion

        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's Delegate.Combine result.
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

        /// <summary>Gets the native drafting leader manager behind this instance.</summary>
        [Browsable(false)]
        public unsafe IDraftingLeaderManager* RawNativeModel
        {
            get
            {
                // Reads the raw pointer out of the handle. KeepAlive then keeps this wrapper, and
                // so the handle it owns, reachable until the read is done. The caller gets no
                // ownership of the pointer.
                IDraftingLeaderManager* model = this.m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return model;
            }
        }

        #endregion

        #region Methods

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the field to a local means a concurrent remove between the null check and
            // the call cannot turn the call into a null invocation.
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
            // Adds the action only if an equal delegate is not already in the invocation list.
            // Delegates compare equal by target and method, so registering the same bound method
            // twice leaves one entry.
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
            // Only the explicit Dispose path does work here; with disposing false nothing in this
            // method runs.
            if(disposing)
            {
                try
                {
                    // DisposeCore runs first, while the observer and native model handles are
                    // still alive. The nested finally blocks then dispose the observer before the
                    // native model, and each disposal still runs if the one before it throws.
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
            // Dispose(true) goes through the virtual override, so derived classes tear down their
            // properties before this base releases its handles. SuppressFinalize then keeps the
            // runtime from finalizing this instance.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

    }

}
