/*
 * Base view model for the two-surfaces blend manager: it holds the manager's model handle and
 * observer handle, returns the manager's raw interface pointer, and carries the PropertyChanged
 * and ErrorsChanged events that bound views listen to. Derived classes raise both events by
 * property name and add teardown actions to one multicast delegate, each action at most once.
 * Disposing releases managed state first, then the observer, then the model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class TwoSurfacesViewModelBase : IViewModelBase, IDisposable
    {
        #region Fields
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly TwoSurfacesModelHandle m_spNativeModel;
        protected IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly TwoSurfacesObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion

        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy guards against the last handler unsubscribing after the null check.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        [Browsable(false)]
        public ISurfaceBlendTwoSurfacesManager* RawNativeModel
        {
            get
            {
                // The pointer comes from the handle's first slot; KeepAlive keeps this view model,
                // and with it the handle field, reachable until the read is done.
                ISurfaceBlendTwoSurfacesManager* model = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }
        #endregion

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Array.LastIndexOf compares by delegate equality, so a second registration of the
            // same destroy method from the same object finds the first and is skipped; -1 means
            // not yet present.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Nested finally blocks make sure the observer and then the model handle are
                // disposed even when an earlier step throws.
                try
                {
                    DisposeManagedState();
                }
                finally
                {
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
