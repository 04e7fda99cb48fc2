/*
 * Native-backed view model base. It provides synchronized PropertyChanged and ErrorsChanged events
 * with raise helpers, access to the native trim-method model, and a registry of property-destroyer
 * delegates. Its disposal releases a model observer and the native model handle. The file also
 * defines NativeObserver, a disposable wrapper around a native record pointer; derived view models
 * use its pointer read and reset when they detach observers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MCCoreBase.ViewModels;
using ManagedUI.Interop;
using NativeInterop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase6 : IViewModelBase, IDisposable
    {
        #region Static Members
        public static String IsInvalidPropertyName;
        public static String ErrorSeverity;
        public static String WarningSeverity;
        public static String InformationSeverity;
        #endregion
        #region Events
        #region PropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance for each add and remove, so concurrent
            // subscriptions cannot lose updates to the backing delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged -= value; }
        }
        protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Copying the delegate into a local first means a handler removed on another thread
            // after the null check cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }
        public virtual void RaisePropertyChanged(String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion PropertyChanged
        #region ErrorsChanged
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ErrorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ErrorsChanged -= value; }
        }
        protected virtual void raise_ErrorsChanged(Object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }
        public void RaiseErrorsChanged(String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion ErrorsChanged
        #endregion Events
        #region Properties
        #region HasErrors
        /// <summary>
        /// Get-only auto-properties can be assigned only in a constructor or initializer.
        /// </summary>
        public virtual Boolean HasErrors
        { get; }
        #endregion HasErrors
        #region IsInvalid
        public Boolean IsInvalid
        { get; }
        #endregion IsInvalid
        #region RawNativeModel
        /// <summary>
        /// Hidden from property grids. Returns whatever native pointer the model handle gives out.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfaceTrimToSurfacesManager.IEditableTrimMethod* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeTrimMethod();
            }
        }
        #endregion RawNativeModel
        #endregion Properties
        #region Methods
        /// <summary>
        /// Adds the destroyer only if an equal delegate is not already in the invocation list.
        /// Delegates are equal when method and target match, so registering the same instance
        /// method twice leaves one entry, and that entry runs once.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }
        #endregion Methods
        #region Dispose impl
        /// <summary>
        /// With disposing true, DestroyInstance runs first, then the model observer and last the
        /// native model handle are disposed. Each step is in a finally so a throw does not skip the
        /// later ones. With disposing false nothing is released at this level.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyInstance();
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
        public void Dispose()
        {
            Dispose(true);
            // After explicit cleanup, tells the GC to skip finalization of this object.
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Private Members
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly EditableTrimMethodHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// The Destroy...Property methods set this to true, and none of them resets it.
        /// </summary>
        protected Boolean m_InPropertyDestroyer;
        private readonly ProxyObserverHandle m_spModelObserver;
        private Boolean m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion
    }
}

public sealed partial class NativeObserver : IDisposable
{
    #region Methods
    /// <summary>
    /// Returns the first pointer stored in the native record, so pPtr must point to a live record.
    /// </summary>
    public unsafe NativeBlockSmall59* op_MemberSelection()
    {
        return *(NativeBlockSmall59**)pPtr;
    }
    public unsafe void reset()
    {
        Module1.ResetRecord(pPtr);
        // Keeps this wrapper reachable until ResetRecord returns. Otherwise the finalizer could
        // release the record while the native call is still using pPtr.
        GC.KeepAlive(this);
    }
    #endregion Methods
    #region Dispose impl
    /// <summary>
    /// Explicit disposal and finalization use different release routines; the finalizer arrives
    /// here with disposing false.
    /// </summary>
    protected void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after ReleaseOnDispose stops the finalizer from releasing the
        // record a second time.
        GC.SuppressFinalize(this);
    }
    ~NativeObserver()
    {
        Dispose(false);
    }
    #endregion
    #region Private Members
    private unsafe NativeRecord083* pPtr;
    #endregion
}
