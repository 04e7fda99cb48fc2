/*
 * Holds the native curve-center manager for a view model and turns model change notices into
 * PropertyChanged. The constructor wraps the manager in a CurveCenterHandle and registers an
 * observer on its Model whose callback raises PropertyChanged with an empty name. RawNativeModel
 * reads the manager back through the handle. Derived classes register per-property destroyers, and
 * Dispose releases resources, then the observer, then the handle.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CurveCenterViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot lead to invoking null.
            PropertyChangedEventHandler eventInstance = PropertyChanged;
            if (eventInstance != null)
            {
                eventInstance(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eventInstance = ErrorsChanged;
            if (eventInstance != null)
            {
                eventInstance(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IWireframeCurveCenterManager* RawNativeModel
        {
            get
            {
                // Each read goes through the handle, so callers get the pointer the handle holds
                // at that moment.
                var returnValue = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        protected readonly CurveCenterHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly ChainHandle m_spModelObserver;
        private bool m_IsDisposed;

        private System.Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe CurveCenterViewModelBase(IWireframeCurveCenterManager* manager)
        {
            m_spNativeModel = new CurveCenterHandle(manager);
            // The observer watches the manager's Model. WPF bindings read an empty property name
            // as "all properties", so one native notice refreshes every bound value.
            m_spModelObserver = new ChainHandle(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Delegates compare equal by target and method. For example, a second call with
            // DestroyOKCommandProperty finds the first entry in the invocation list and is
            // skipped, so each destroyer runs once.
            if (m_PropertyDestroyer == null
                || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Each step sits in the finally of the one before, so an exception from
                // ReleaseResources still lets the observer and then the native handle be disposed.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        // The observer was set up on the manager's Model, so it is released before
                        // the handle that holds the manager.
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        { }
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
