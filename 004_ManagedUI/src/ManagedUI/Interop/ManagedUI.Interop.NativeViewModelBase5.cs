/*
 * Wraps a native model handle and a native observer handle in a managed view model that raises
 * PropertyChanged and ErrorsChanged. Subscriptions go through synchronized accessors that rebuild
 * a per-instance multicast delegate. Each raise method copies that delegate to a local before
 * calling it. RawNativeModel reads the current interface pointer through the model handle on every
 * access. Disposing with true runs OnDisposing, then releases the observer handle, then the model
 * handle; each later step sits in a finally, so it runs even when an earlier step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeViewModelBase5 : IViewModelBase, global::System.IDisposable
    {
        #region public fields

        /// <summary>
        /// Static, so one value is shared by every instance and every subclass of this class.
        /// </summary>
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        #endregion

        #region private fields

        /// <summary>
        /// Backing multicast delegate for PropertyChanged. It is null while nobody is subscribed,
        /// and each add or remove replaces it with a new delegate because delegates are immutable.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Read-only, so the instance keeps the same handle object for its whole lifetime;
        /// Dispose(bool) disposes it last.
        /// </summary>
        protected readonly global::NativeModelHandle4 m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Disposed before m_spNativeModel during teardown.
        /// </summary>
        private readonly global::NativeObserverHandle4 m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Chain of actions built by RegisterPropertyDestroyer, which keeps duplicates out.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;

        #endregion

        #region PropertyChanged

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so two concurrent add or remove calls cannot
            // both read the old delegate and lose one subscription in the read-combine-write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChangedHandler, value);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Copying to a local first means a remove on another thread between the null check and
            // the call cannot leave a null to invoke. Handlers removed in the meantime still run
            // for this raise.
            global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this; a null or empty name is passed through unchanged.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region ErrorsChanged

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Uses the same per-instance lock as PropertyChanged's accessors, here guarding the
            // errors delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChangedHandler, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            // Wraps the name in DataErrorsChangedEventArgs and sends it through the snapshotting
            // raise method above.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region RawNativeModel

        /// <summary>
        /// The native model wrapped by this view model.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISurfaceFilletToSurfacesManager* RawNativeModel
        {
            get
            {
                // Not cached: each access dereferences the handle's stored pointer, so the result
                // is whatever the handle holds at that moment.
                return m_spNativeModel.GetNativeModel();
            }
        }

        #endregion

        #region protected methods

        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // Delegate equality compares target and method, so the same action registered twice is
            // added once. Registering A, A, B yields the chain A, B, which runs in that order.
            if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        #endregion

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With false, nothing is released here; only the true path touches the handles.
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    // The nested finally disposes the model handle even if disposing the observer
                    // handle throws. Both disposals run even if OnDisposing throws.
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

        public void Dispose()
        {
            // Passes true so the handles are released, then tells the runtime not to finalize this
            // object.
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
