/*
 * Forms the shared base for view models over a native helix manager. It holds a handle to the
 * native model and a handle to its observer, raises PropertyChanged and ErrorsChanged to bound
 * listeners, and gathers per-property teardown callbacks into one multicast delegate. Derived
 * classes register those callbacks through RegisterPropertyDestroyer and send notifications
 * through RaisePropertyChanged. Dispose(true) calls DestroyProperties before it releases the
 * observer and model handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ObservableModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged. The synchronized accessors replace it with a new
        /// combined delegate rather than changing it, so a reader that copied the old one still has
        /// a stable invocation list.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        /// <summary>
        /// Backing delegate for ErrorsChanged, kept the same way as the PropertyChanged one.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        [Browsable(false)]
        public unsafe IWireframeHelixManager* RawNativeModel
        {
            get
            {
                // Reads the manager pointer through the model handle. GC.KeepAlive after the read
                // keeps this object, and with it the handle field, reachable until the pointer has
                // been obtained.
                IWireframeHelixManager* vPtr = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return vPtr;
            }
        }

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Readonly, so the handle object stays fixed for this instance's whole lifetime, including
        /// after Dispose has released it.
        /// </summary>
        protected readonly global::NativeHelixModelHandle m_spNativeModel;

        private readonly global::NativeHelixObserverHandle m_spModelObserver;

        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private bool m_IsDisposed;

        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Multicast list of teardown callbacks. RegisterPropertyDestroyer appends to it and
        /// ignores callbacks that are already present.
        /// </summary>
        private Action m_PropertyDestroyer;

        void OnFinalizing()
        {
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same method on the
            // same instance twice finds a match and is skipped. A null list means nothing is
            // registered yet, so the first callback is always added.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's update to the backing delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local first means a handler removed on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always reports this instance as sender, whichever derived destroyer or caller asked
            // for the notification.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Same local-copy guard as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Release order is DestroyProperties, then the observer, then the native model. The nested finally
        /// blocks make sure each later step runs even if an earlier one throws, and the observer is
        /// released before the model it watches. Nothing happens on the finalizer path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyProperties();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The handles were already released by Dispose(true), so the runtime is told not to
            // run this object's finalizer.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
