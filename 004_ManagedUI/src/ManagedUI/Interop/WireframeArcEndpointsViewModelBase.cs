/*
 * Managed base view model that wraps a native arc-endpoints model. It holds a native model handle
 * and an observer handle, relays property and validation-error change notifications to subscribed
 * listeners, and collects per-property cleanup delegates. Derived dialog view models call
 * RaisePropertyChanged, including from their property destroyer methods, and the call fans out to
 * the handlers the event accessors stored. Dispose runs OnDisposing, then releases the observer
 * handle, then the native model handle. Each step is guarded by finally, so a throw in one step
 * still lets the later ones run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class WireframeArcEndpointsViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static, so these are shared by every instance; no initializer is given, so each starts
        /// as null until something assigns it.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owned native model handle. RawNativeModel reads the manager pointer through it, and
        /// Dispose releases it last.
        /// </summary>
        protected readonly global::WireframeArcEndpointsObserver m_spNativeModel;
        protected global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// The derived view models' Destroy...Property methods set this to true before they raise
        /// the change notification for the property they clear.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeModelHandle9 m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast list of cleanup delegates built by RegisterPropertyDestroyer, with at most one
        /// entry per distinct target and method.
        /// </summary>
        private Action m_PropertyDestroyer;

        private void InitializeGeneratedMembers()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose an update to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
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
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            // The name is forwarded unchanged with this as sender, so a null or empty name reaches
            // listeners as given.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public global::IWireframeArcEndpointsManager* RawNativeModel
        {
            get
            {
                // KeepAlive after the read keeps this wrapper, and so the handle it owns, from
                // being finalized while the pointer is being fetched.
                global::IWireframeArcEndpointsManager* manager = m_spNativeModel.GetEndpointsManager();
                GC.KeepAlive(this);
                return manager;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering DestroyRadiusProperty
            // twice on one instance leaves a single entry that runs once per invocation. A null
            // field means nothing is registered yet, so the first destroyer is always added.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, this method releases nothing.
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    // The nested finally fixes the order: observer handle first, then native model
                    // handle. Each release runs even if the step before it throws.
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

        public void Dispose()
        {
            // Releases the managed and native resources, then suppresses finalization so no
            // finalizer runs for this object afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
