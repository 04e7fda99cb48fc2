/*
 * Binds a native parting-line manager to data binding. The constructor wraps the manager pointer
 * in a handle and registers an observer on the manager's Model. The observer's callback raises
 * PropertyChanged with an empty name, which binding clients treat as all properties changed.
 * Derived view models register destroyers through RegisterPropertyDestroyer. Dispose(true) then
 * runs ReleaseManagedState, the observer handle and the manager handle in that order, each guarded
 * by finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeCurvePartingLineViewModelBase : IViewModelBase, IDisposable
    {
        #region Data Members and Properties
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        unsafe public global::IWireframeCurvePartingLineManager* RawNativeModel
        {
            get { return m_spNativeModel.GetNativeModel(); }
        }


        protected readonly global::NativePartingLineManagerHandle m_spNativeModel;
        unsafe protected global::IObservableModelProxy* m_pModelProxy;
        #endregion // Data Members and Properties

        #region Construction
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe WireframeCurvePartingLineViewModelBase(global::IWireframeCurvePartingLineManager* manager)
        {
            m_spNativeModel = new global::NativePartingLineManagerHandle(manager);
            // The lambda captures this, so the native observer can call back into this view model
            // until m_spModelObserver is disposed. The observer is created after the manager
            // handle exists.
            m_spModelObserver = new global::NativeModelObserverHandle6(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        #endregion // Construction

        #region Member Methods
        /// <summary>
        /// A null m_PropertyDestroyer means nothing is registered yet, so the first call always
        /// adds. After that, Array.LastIndexOf compares delegates by target and method and skips
        /// any repeat.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null ||
                Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }
        #endregion // Member Methods

        #region Tear Down
        protected bool m_InPropertyDestroyer = false;
        readonly global::NativeModelObserverHandle6 m_spModelObserver;
        bool m_IsDisposed = false;
        Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedState();
                }
                finally
                {
                    try
                    {
                        // The observer is released before the manager handle, so it does not
                        // outlive the handle holding the manager whose Model it watches.
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally { }
                    }
                }
            }
        }

        /// <summary>
        /// Calls Dispose(true) and suppresses finalization; GC.KeepAlive holds the object reachable
        /// until both calls finish.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion // Tear Down
    }
}
