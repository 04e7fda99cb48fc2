/*
 * Serves as the base view model for dialogs backed by a native surface-extrude manager. It owns a
 * SurfaceExtrudeManagerHandle and an ObserverHandle, and hands out the manager pointer via
 * RawNativeModel. Change and error notifications flow from RaisePropertyChanged and
 * RaiseErrorsChanged into the overridable raise_ methods, so a subclass can intercept every event
 * in one place. RegisterPropertyDestroyer collects cleanup callbacks without duplicates.
 * Dispose(true) runs OnDispose, then disposes the observer handle, then the manager handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceExtrudeNativeViewModelBase : IViewModelBase, IDisposable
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
            // Taking a snapshot of the delegate means the last subscriber detaching after the null
            // check cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Virtual, so a subclass may change how names become events; the base wraps the name in
        /// PropertyChangedEventArgs and raises it with this object as the sender.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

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

        [Browsable(false)]
        public unsafe global::ISurfaceExtrudeManager* RawNativeModel
        {
            get
            {
                // The handle reads the manager pointer out of its native block; KeepAlive then
                // holds this object reachable until that read is done.
                global::ISurfaceExtrudeManager* nativeModel = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        //-----------------------------------------------------------------------
        // Methods:
        //

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A null field means nothing is registered yet, so the first destroyer is added
            // without a lookup; later ones are added only if they are absent from the invocation
            // list.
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
            // A false gcManaged releases nothing here, so only an explicit Dispose() disposes the
            // two handles; each handle has its own finalizer for the other path.
            if (gcManaged == true)
            {
                try
                {
                    OnDispose();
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
        }

        //-----------------------------------------------------------------------
        // Fields:
        //

        protected readonly global::SurfaceExtrudeManagerHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::ObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;
    }
}
