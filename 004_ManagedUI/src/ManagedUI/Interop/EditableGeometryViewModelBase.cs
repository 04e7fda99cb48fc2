/*
 * Base view model over one editable-geometry model handle and one observer handle, exposing the
 * native interface pointer and the change and error events that data binding listens to. Derived
 * view models raise PropertyChanged and ErrorsChanged by name, and register their teardown actions
 * in one multicast delegate that holds each action once. Public Dispose tears down in a fixed
 * order: managed state, then the observer, then the model, with each step reached even if the one
 * before throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class BlendTwoSurfacesGeometryTypeViewModelBase : IViewModelBase, IDisposable
    {
        #region Fields
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly EditableGeometryModelHandle m_spNativeModel;
        protected IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly EditableGeometryObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion

        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null to invoke.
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
        public virtual bool HasErrors { get; }

        public bool IsInvalid { get; }

        [Browsable(false)]
        public ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* model = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }
        #endregion

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegates compare equal when target and method match, so registering the same method
            // on the same instance twice leaves one entry; the first call, with a null delegate,
            // always adds.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing here runs; only the explicit path touches the handles.
            if (disposing)
            {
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
            // Called after the handles are released, so the runtime does not also finalize this
            // object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
