/*
 * Gives the blended spline manager the same binding bridge as the automatic variant: it raises
 * property and error notifications, hands out the native manager pointer and releases native
 * handles on disposal. Notifications go from RaisePropertyChanged or RaiseErrorsChanged through
 * the protected raise_ methods, which derived classes may override. Destroyers registered through
 * RegisterPropertyDestroyer are combined into one delegate, each distinct delegate only once.
 * Dispose(true) runs ReleaseResources, then the observer handle's Dispose, then the manager
 * handle's Dispose, and a throw in one step does not stop the steps after it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeSplineBlendedViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static, writable strings whose values are shared across all instances of this class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Holds the combined PropertyChanged subscribers, or null when there are none.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::WireframeSplineBlendedManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::WireframeSplineBlendedObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The instance lock taken by Synchronized serializes add and remove, so two threads
            // subscribing at once do not lose a handler.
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
            // The handler is read once into a local, so a concurrent removal between the test and
            // the call cannot produce a null invocation.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Overridable so subclasses can chain further notifications from a single property change.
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
        /// Non-virtual: it always builds fresh args for the given name and sends them with this
        /// instance as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Kept out of property grids by Browsable(false); every get reads the pointer anew through
        /// the manager handle.
        /// </summary>
        [Browsable(false)]
        public unsafe global::IWireframeSplineBlendedManager* RawNativeModel
        {
            get
            {
                global::IWireframeSplineBlendedManager* manager = m_spNativeModel.GetNativeManager();
                // Holds this object alive until the pointer read completes, so collection cannot
                // intervene during the call.
                GC.KeepAlive(this);
                return manager;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality means the same target and method, so a destroyer already in the
            // invocation list is skipped; adding X twice leaves X once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        /// <summary>
        /// With disposing false nothing happens here, so a non-disposing call releases no handle.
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
                    // Each finally chains to the next step, so the manager handle is disposed even
                    // when ReleaseResources or the observer's disposal throws.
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
            // Tells the runtime not to finalize this object once Dispose(true) has completed.
            GC.SuppressFinalize(this);
        }
    }
}
