/*
 * Base view model for a native surface manager model. It raises PropertyChanged and ErrorsChanged,
 * exposes the native model pointer through a handle, keeps a combined delegate of property
 * destroyers, and tears down the model observer and the native model handle on disposal. Dispose()
 * runs Dispose(true) and suppresses finalization. Dispose(true) calls ProtectedDispose, then
 * disposes the observer handle, then the model handle, each in a finally so later steps still run
 * after a throw. With disposing false, nothing is released here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel3 : IViewModelBase, IDisposable
    {
        #region property name constants
        /// <summary>
        /// These names are public static and not readonly, so any code can reassign them.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";
        #endregion

        #region property names constants (severity)
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";
        #endregion

        #region fields
        protected readonly SurfaceManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly SurfaceObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion

        #region event management (INotifyPropertyChanged)
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null invocation.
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
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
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

        #region property extensions
        #region Raw Native Model
        [Browsable(false)]
        public unsafe ISurfaceBlendThreeSurfacesManager* RawNativeModel
        {
            // KeepAlive keeps this object, and so the handle it owns, reachable until the pointer
            // has been read.
            get { unsafe { ISurfaceBlendThreeSurfacesManager* t = m_spNativeModel.GetSurfaceManager(); GC.KeepAlive(this); return t; } }
        }
        #endregion
        #endregion

        #region property extension management
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same destroyer
            // twice is a no-op: registering A, A, B leaves the invocation list as [A, B].
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
       GC.KeepAlive(this); }
        #endregion

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
