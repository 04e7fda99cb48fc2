/*
 * IntersectionViewModelBase is a view model base over a native intersection manager. It owns an
 * IntersectionModelHandle and an IntersectionModelObserver and implements PropertyChanged and
 * ErrorsChanged with delegate fields behind locked accessors. Derived view models clear their
 * properties through destroyer methods and call RaisePropertyChanged to notify bindings. Disposal
 * runs in a fixed order: DisposeManaged first, then the observer, then the native model handle.
 * Finally blocks make sure each later step still runs when an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base view model wrapping a native intersection manager model.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class IntersectionViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These are static, so one value is shared by every instance and by nothing else in this
        /// class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Handlers of the <see cref="PropertyChanged"/> event.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        /// <summary>
        /// Handlers of the <see cref="ErrorsChanged"/> event.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Reference to the native model.
        /// </summary>
        protected readonly global::IntersectionModelHandle m_spNativeModel;

        /// <summary>
        /// The model proxy.
        /// </summary>
        protected global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// True while a property destroyer is running.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// The model observer.
        /// </summary>
        private readonly global::IntersectionModelObserver m_spModelObserver;

        /// <summary>
        /// True if this instance is disposed, otherwise false.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Registered property destroyers.
        /// </summary>
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribers cannot lose each
            // other's updates to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied to a local first. An unsubscribe between the null check and
            // the call then cannot make the call fail on null.
            var handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The sender is always this view model. Derived destroyers call this after nulling a
        /// backing field, so bindings read the new null value.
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
                m_ErrorsChangedHandler += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler -= value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The same local-copy pattern as raise_PropertyChanged. With no subscribers nothing is
        /// raised.
        /// </summary>
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the raw native model.
        /// </summary>
        [Browsable(false)]
        public global::IWireframeCurveIntersectionManager* RawNativeModel
        {
            // The pointer is read through the handle, so it is only valid while m_spNativeModel
            // has not been disposed.
            get
            {
                var nativeModel = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        /// <summary>
        /// Registers a property destroyer once.
        /// </summary>
        /// <param name="destroyer">The destroyer to register.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A delegate counts as already registered when an equal entry, meaning the same target
            // and method, is in the invocation list. For example, registering one method twice
            // leaves a single entry.
            if (m_PropertyDestroyer == null ||
                Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the View Model.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is explicitly called.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, nothing here runs, so the handle and observer are left to
            // their own finalization paths.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // The observer is disposed before the native model handle. The inner finally
                    // still disposes the handle if the observer's Dispose throws.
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
            // Dispose(true) is virtual, so an override such as IntersectionDialogViewModel's runs
            // its own step and then reaches this base.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
