/*
 * Forms the shared base of a view model over a native manager. The constructor keeps a handle to
 * the manager and an observer of the manager's model, and that observer's callback raises
 * PropertyChanged with an empty name. PropertyChanged and ErrorsChanged handlers are added and
 * removed under instance locks and are invoked through local copies. Dispose(true) runs
 * DestroyViewModel, then releases the observer handle, then the manager handle. Nested finally
 * blocks make sure each release is attempted even after an earlier failure.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase14 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeModelHandle14 m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeObserverHandle8 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeViewModelBase14(global::IWireframeRectangleManager* manager)
        {
            m_spNativeModel = new global::NativeModelHandle14(manager);
            // An empty property name tells WPF bindings that every property may have changed. Any
            // change in the manager's model therefore refreshes all bound properties of this view
            // model at once.
            m_spModelObserver = new global::NativeObserverHandle8(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged -= value; }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            // The handler is read once into a local, so a concurrent unsubscribe between the check
            // and the call cannot leave a null delegate to invoke.
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ErrorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ErrorsChanged -= value; }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::IWireframeRectangleManager* RawNativeModel
        {
            // The pointer is fetched through the handle on every access rather than stored in this
            // class; NativeModelHandle14.GetNativePointer shows how it is read.
            get { return m_spNativeModel.GetNativePointer(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // The first registration always succeeds because the delegate starts as null. After
            // that, a second registration with the same target and method is ignored.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The observer handle is disposed before the manager handle. That order holds even
                // if DestroyViewModel throws, because both releases sit in finally blocks.
                try
                {
                    DestroyViewModel();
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
            GC.SuppressFinalize(this);
        }
    }
}
