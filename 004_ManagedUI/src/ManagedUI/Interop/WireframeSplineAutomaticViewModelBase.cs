/*
 * Bridges a native spline manager to data binding by raising PropertyChanged and ErrorsChanged
 * notifications and exposing the manager pointer read through a handle. Derived view models call
 * RaisePropertyChanged and RaiseErrorsChanged, which pass through the protected raise_ methods, so
 * an override can intercept each notification. Property destroyers are gathered in one multicast
 * delegate without duplicates. Disposal runs ReleaseResources, then disposes the observer handle,
 * then the manager handle. Each step is guarded so later steps still run if an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeSplineAutomaticViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These are static and not readonly, so each is one slot shared by every instance and can
        /// be reassigned.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged; it is null while no handler is subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::WireframeSplineAutomaticManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::WireframeSplineAutomaticObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance for the length of add or remove, so concurrent
            // subscriptions cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged -= value;
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local first means an unsubscribe on another thread after the null check
            // cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Virtual, so a derived class can add dependent notifications after calling the base.
        /// </summary>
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
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged -= value;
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

        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged, so every call goes straight to
        /// raise_ErrorsChanged with this instance as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Browsable(false) hides this from property grids, and each read asks the manager handle
        /// again instead of caching the pointer.
        /// </summary>
        [Browsable(false)]
        public unsafe global::IWireframeSplineAutomaticManager* RawNativeModel
        {
            get
            {
                global::IWireframeSplineAutomaticManager* manager = m_spNativeModel.GetNativeManager();
                // Keeps this view model, and so its handle field, reachable until the pointer has
                // been read, so the object cannot be collected mid-call.
                GC.KeepAlive(this);
                return manager;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Array.LastIndexOf compares with Equals, and two delegates are equal when they share
            // target and method, so registering the same bound method twice adds it once:
            // registering A, B, A leaves A then B.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        /// <summary>
        /// Only the disposing branch does work; Dispose(false) leaves every handle untouched.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // The nested finally still disposes the manager handle if disposing the
                    // observer throws, and both handles are disposed if ReleaseResources throws.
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
            Dispose(true);
            // Finalization is suppressed after full disposal, so the non-disposing path does not
            // run later for this object.
            GC.SuppressFinalize(this);
        }
    }
}
