/*
 * Mirrors the native view model base for a validated value. It holds an editable
 * original-surface-method handle and a values observer handle, raises PropertyChanged and
 * ErrorsChanged, and adds two read-only validation flags, HasErrors and IsInvalid. Event
 * subscriptions are serialized per instance, and each raise invokes a snapshot of the current
 * delegate. RawNativeModel goes through the handle on every read. Dispose(true) calls OnDisposing,
 * then the observer handle's Dispose, then the model handle's. The calls are chained with finally
 * blocks, so a failure in one step does not skip the rest.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class ValidatedViewModelBase : IViewModelBase, global::System.IDisposable
    {
        #region public fields

        /// <summary>
        /// Static, so it is shared across all instances and subclasses, and it is separate from the
        /// same-named fields of NativeViewModelBase5.
        /// </summary>
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        #endregion

        #region private fields

        /// <summary>
        /// Null until the first subscriber arrives; every add or remove stores a new combined
        /// delegate.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Holds the handle whose stored pointer RawNativeModel returns; it is released last in
        /// Dispose(bool).
        /// </summary>
        protected readonly global::OriginalSurfaceMethodHandle2 m_spNativeModel;

        /// <summary>
        /// Raw pointer that Dispose(bool) does not touch.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::ValuesObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private global::System.Action m_PropertyDestroyer;

        #endregion

        #region PropertyChanged

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance for the add, which keeps the
            // combine-and-store atomic against a concurrent remove.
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
            // The local copy keeps the null check and the invocation on the same delegate even if
            // another thread unsubscribes in between.
            global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region HasErrors

        /// <summary>
        /// Get-only auto-property, so only a constructor of this class can assign it. Because it is
        /// virtual, subclasses can change what it reports only by overriding the getter.
        /// </summary>
        public virtual bool HasErrors
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion

        #region ErrorsChanged

        /// <summary>
        /// ErrorsChanged uses the same per-instance locking and delegate rebuilding as
        /// PropertyChanged.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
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
            // The property name goes into DataErrorsChangedEventArgs as given; a null name is
            // passed through.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region IsInvalid

        /// <summary>
        /// Unlike HasErrors this is not virtual, so its value is whatever a constructor of this
        /// class assigns.
        /// </summary>
        public bool IsInvalid
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion

        #region RawNativeModel

        /// <summary>
        /// The native model wrapped by this view model.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISurfaceFilletToSurfacesManager.IEditableOriginalSurfaceMethod* RawNativeModel
        {
            get
            {
                // Dereferences the handle's pointer slot on each call instead of caching the
                // result.
                return m_spNativeModel.GetNativeModel();
            }
        }

        #endregion

        #region protected methods

        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // An action already in the chain (same target and method) is skipped. For example,
            // registering X twice leaves one X.
            if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        #endregion

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A false argument releases nothing in this class.
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    // The inner finally disposes the model handle even when the observer handle's
                    // Dispose throws.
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
            Dispose(true);
            // After the true path runs, finalization is suppressed, so the runtime will not call a
            // finalizer for this instance.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
