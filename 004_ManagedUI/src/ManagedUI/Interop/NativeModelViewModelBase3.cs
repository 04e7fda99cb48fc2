/*
 * Wraps a native curve-on-one-edge manager for data binding. It raises property-change and
 * error-change notifications, exposes the manager pointer read through a handle, and collects
 * per-property destroyer delegates. Dispose(true) runs three steps in order: ReleaseManagedState,
 * then the observer handle, then the native model handle. Each step sits in the finally of the one
 * before, so a throw in an earlier step does not skip the later ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CurveOnOneEdgeNativeViewModelBase : IViewModelBase, IDisposable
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
        unsafe public global::IWireframeCurveOnOneEdgeManager* RawNativeModel
        {
            // Reads through the handle on every access, so this object keeps no copy of the
            // pointer.
            get { return m_spNativeModel.GetNativeModel(); }
        }


        protected readonly global::WireframeCurveOnOneEdgeNativeHandle m_spNativeModel;
        unsafe protected global::IObservableModelProxy* m_pModelProxy;
        #endregion // Data Members and Properties

        #region Member Methods
        /// <summary>
        /// Adds a destroyer to the multicast delegate at most once. Delegate equality compares
        /// target and method, so registering the same instance method twice leaves one entry in the
        /// invocation list.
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
        readonly global::WireframeCurveOnOneEdgeObserverHandle m_spModelObserver;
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
        /// SuppressFinalize takes the object off the finalization queue after the explicit release,
        /// and GC.KeepAlive keeps it reachable until Dispose(true) has returned.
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
