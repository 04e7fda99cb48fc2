/*
 * NativeViewModelBase10 is the flowline variant of the view model base and mirrors
 * IntersectionViewModelBase over a FlowlineModelHandle and a FlowlineModelObserver. Bindings
 * subscribe to PropertyChanged and ErrorsChanged, and the raise helpers always report this object
 * as the sender. Subclasses such as DialogViewModelBase4 register property destroyers once each
 * and set m_InPropertyDestroyer while clearing a command. Explicit disposal releases managed
 * state, then the observer, then the native model. Nested finally blocks guarantee each of those
 * steps is attempted.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base view model wrapping a native flowline manager model.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeViewModelBase10 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Public static fields, shared across all instances of this class.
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
        protected readonly global::FlowlineModelHandle m_spNativeModel;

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
        private readonly global::FlowlineModelObserver m_spModelObserver;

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
            // The accessor holds the instance lock for its duration, so two threads adding
            // handlers at once both end up in m_PropertyChangedHandler.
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
            // A local snapshot guards against the field being set to null by a concurrent remove
            // after the check.
            var handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Wraps the name in PropertyChangedEventArgs. The destroyers in DialogViewModelBase4 pass
        /// names such as "OKCommand" here after nulling the matching field.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Locked like the PropertyChanged accessors, so error-subscription changes are
            // serialized per instance.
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
        /// A null handler means no subscribers, and the event is silently skipped.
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
        public global::IWireframeCurveFlowlineManager* RawNativeModel
        {
            // Dereferences the handle's block on each call instead of caching the pointer, so the
            // value follows any change in the block.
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
            // A null field short-circuits the check. Otherwise a LastIndexOf result of -1 means no
            // equal delegate is present, and only then is the destroyer appended.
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
            // Only explicit disposal tears down here; a false flag leaves every owned object
            // untouched.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // Even if DisposeManaged throws, this runs. Its own finally then disposes
                    // m_spNativeModel regardless of the observer's outcome.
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
            // Overrides run before this base releases the handles; afterwards finalization is
            // suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
