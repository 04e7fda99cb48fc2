/*
 * Base view model for an editable geometry value from the native side. It raises PropertyChanged
 * and ErrorsChanged, exposes a raw pointer to the native geometry through its handle, keeps a
 * once-only registry of destroyer delegates, and disposes in a fixed order. Dispose(true) runs
 * ProtectedDispose, then disposes the state observer handle, then the geometry handle, each in a
 * finally so a throw does not skip the rest. EditableValueViewModel2 chains to it after its own
 * teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ValidatingViewModelBase : IViewModelBase, IDisposable
    {
        #region property name constants
        /// <summary>
        /// These static names have no initializer in this declaration and are not readonly.
        /// </summary>
        public static string IsInvalidPropertyName;
        #endregion

        #region property names constants (severity)
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion

        #region fields
        protected readonly NativeGeometryHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeStateHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion

        #region event management (INotifyPropertyChanged)
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region event management (INotifyDataErrorInfo)
        /// <summary>
        /// HasErrors and IsInvalid are get-only auto-properties, so they can be set only in a
        /// constructor and read false otherwise.
        /// </summary>
        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Reading the event into a local first means a handler removed during the check cannot
            // lead to a null call.
            var handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region validation management
        public bool IsInvalid { get; }
        #endregion

        #region property extensions
        #region Raw Native Model
        [Browsable(false)]
        public unsafe ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // The pointer comes from the geometry handle, which dereferences its holder to get
                // the stored interface pointer.
                ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* geometry = m_spNativeModel.GetGeometry();
                GC.KeepAlive(this);
                return geometry;
            }
        }
        #endregion
        #endregion

        #region property extension management
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // The destroyer is combined only if it is not already in the invocation list; passing
            // null leaves the list as it was, since Delegate.Combine returns the first argument
            // when the second is null.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, nothing is released here; the handles run their own
            // finalizers.
            if (disposing)
            {
                try
                {
                    ProtectedDispose();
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
        #endregion
    }
}
