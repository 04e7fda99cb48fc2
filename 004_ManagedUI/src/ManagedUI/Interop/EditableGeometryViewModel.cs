/*
 * Provides a bindable view model over a native editable-geometry object. It owns an
 * EditableGeometryHandle2 for the model and a GeometryObserverHandle, and exposes the raw model
 * pointer through RawNativeModel. Property and error notifications go through RaisePropertyChanged
 * and RaiseErrorsChanged, which build the event arguments and call the virtual raise_ methods.
 * Derived classes add per-property destroyer callbacks with RegisterPropertyDestroyer.
 * Dispose(true) runs OnDispose, then disposes the observer handle, then the model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableGeometryViewModel : IViewModelBase, IDisposable
    {
        //-----------------------------------------------------------------------
        // Static fields:
        //

        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        //-----------------------------------------------------------------------
        // Events:
        //

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        //-----------------------------------------------------------------------
        // Properties:
        //

        public bool IsInvalid { get; }

        /// <summary>
        /// Browsable(false) keeps the unmanaged pointer out of property grids, which would
        /// otherwise list it under the expandable type converter.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISurfaceExtrudeManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                global::ISurfaceExtrudeManager.IEditableGeometryType* nativeModel = m_spNativeModel.GetNativeModel();
                // Keeps the view model, and with it its handle field, reachable until the pointer
                // has been read, so the handle's finalizer cannot run during the read.
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        //-----------------------------------------------------------------------
        // Methods:
        //

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality matches both target and method, so the same instance method
            // registered twice is added once; after two calls with DestroyX, the invocation list
            // is still just [DestroyX].
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        //-----------------------------------------------------------------------
        // IDisposable Members:
        //

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
                [MarshalAs(UnmanagedType.U1)] 
                bool gcManaged
                )
        {
            if (gcManaged == true)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    // The nested finally blocks let each release run even if the step before it
                    // throws; the observer handle is always disposed before the model handle.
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
        }

        //-----------------------------------------------------------------------
        // Fields:
        //

        protected readonly global::EditableGeometryHandle2 m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::GeometryObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;
    }
}
