/*
 * Base view model for objects backed by a native model. It holds the native model handle and a
 * model observer handle, and implements PropertyChanged and ErrorsChanged with hand-written
 * accessors. It also keeps a chain of property destroyer actions that derived classes add through
 * RegisterPropertyDestroyer. Dispose(true) runs that chain once, then disposes the observer handle
 * and then the native model handle.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using CNCSoftware.MVVM;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NativeViewModelBase15 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        PropertyChangedEventHandler m_PropertyChangedEventHandler;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegates are being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedEventHandler, value);
            }
        }

        [SpecialName]
        virtual protected void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The field is read once into a local. A handler removed on another thread after the
            // null check therefore cannot leave the call invoking null.
            PropertyChangedEventHandler eventHandlerCopy = m_PropertyChangedEventHandler;

            if (!ReferenceEquals(eventHandlerCopy, null))
            {
                eventHandlerCopy(sender, args);
            }
        }

        virtual public void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this. Overriding raise_PropertyChanged changes dispatch for
            // every notification raised this way.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        virtual public bool HasErrors { get; }
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedEventHandler;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedEventHandler, value);
            }
        }

        [SpecialName]
        virtual protected void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Takes the same single-read copy as raise_PropertyChanged, for the same thread-safety
            // reason.
            EventHandler<DataErrorsChangedEventArgs> eventHandlerCopy = m_ErrorsChangedEventHandler;

            if (!ReferenceEquals(eventHandlerCopy, null))
            {
                eventHandlerCopy(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { get; }

        [Browsable(false)]
        unsafe public ISurfaceRevolvedManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Returns the pointer stored at the start of the native model handle's block,
                // through EditableGeometryHandle5.GetHandle.
                return m_spNativeModel.GetHandle();
            }
        }

        protected readonly EditableGeometryHandle5 m_spNativeModel;
        unsafe protected IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by each Destroy...Property method before it raises PropertyChanged. No code
        /// in this class sets it back to false.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        readonly ModelObserverHandle14 m_spModelObserver;
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares both target and method, so the same method on the same
            // instance is registered only once. For example, registering destroyers A, B and then
            // A again leaves the chain as A, B.
            if (ReferenceEquals(m_PropertyDestroyer, null) || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose(bool disposing)
        {
            // Destroyers run only on the first Dispose(true), in the order they were registered.
            // The handle disposals in the finally run on every Dispose(true) call, even if a
            // destroyer throws.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                        if (!ReferenceEquals(m_PropertyDestroyer, null))
                        {
                            m_PropertyDestroyer();
                        }
                    }
                }
                finally
                {
                    try
                    {
                        // The observer handle is disposed before the native model handle.
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                // The finalizer path releases nothing here.
                try
                {
                }
                finally
                {
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs only after Dispose(true) returns normally. If disposal throws,
            // finalization is not suppressed.
            GC.SuppressFinalize(this);
        }

        Action m_PropertyDestroyer;
    }
}
