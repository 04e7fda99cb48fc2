/*
 * Base view model that keeps a spline-modify manager alive and relays its model's changes to
 * bindings. The constructor wraps the manager in a handle and attaches an observer whose callback
 * raises PropertyChanged with an empty name, which WPF bindings treat as all properties changed.
 * Subclasses register destroyers for their properties. Dispose(true) releases resources first,
 * then the observer, then the manager handle.
 */
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase8 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly NativeSplineModifyManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly ModelObserverHandle11 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ViewModelBase8(IWireframeSplineModifyManager* manager)
        {
            m_spNativeModel = new NativeSplineModifyManagerHandle(manager);
            m_spModelObserver = new ModelObserverHandle11((OpaqueBlock121*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The delegate is copied first, so a subscriber removed on another thread between the
            // null check and the call can't leave a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public void RaiseErrorsChanged(string propertyName)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IWireframeSplineModifyManager* RawNativeModel
        {
            get
            {
                IWireframeSplineModifyManager* model = m_spNativeModel.GetModifyManager();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegates compare equal by target and method. Registering DestroyEndpoint1Property
            // of the same instance twice therefore leaves one entry. While the list is null, the
            // first destroyer goes straight in.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // Nested finally blocks make each release run even if the step before it
                    // throws: ReleaseResources, then the observer, then the manager handle.
                    // Dispose(false) releases nothing at this level.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
