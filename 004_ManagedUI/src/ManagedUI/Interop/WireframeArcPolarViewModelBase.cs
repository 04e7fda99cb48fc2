/*
 * Wraps a native polar arc manager for data binding, exposing property-change and error-change
 * notifications and releasing native resources on disposal. Subscribers attach through
 * synchronized event accessors. RaisePropertyChanged and RaiseErrorsChanged build event arguments
 * and pass them to the protected raise_ methods, which derived view models can override. Derived
 * classes register per-property cleanup actions with RegisterPropertyDestroyer. Dispose(true) then
 * runs ReleaseProperties, then disposes the observer handle, then the native model handle, and
 * each step runs even if the one before it throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeArcPolarViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        private PropertyChangedEventHandler propertyChangedHandler;
        
        /// <summary>
        /// The accessors are synchronized on the instance, so concurrent add and remove calls are
        /// serialized and no subscription is lost when two threads combine delegates at the same
        /// time.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The field is copied into a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            PropertyChangedEventHandler e = propertyChangedHandler;
            e?.Invoke(sender, args);
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private EventHandler<DataErrorsChangedEventArgs> errorsChangedHandler;
        
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                errorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(errorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                errorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(errorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> e = errorsChangedHandler;
            e?.Invoke(sender, args);
        }
        
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        [Browsable(false)]
        public unsafe IWireframeArcPolarManager* RawNativeModel
        {
            get
            {
                // Fetches the polar manager pointer from the handle. GC.KeepAlive keeps this
                // object reachable until the read completes, so finalization cannot run in the
                // middle of it.
                IWireframeArcPolarManager* retVal = m_spNativeModel.GetPolarManager();
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Duplicates are ignored. If an equal delegate, with the same target and method, is
            // already in the invocation list, it is not added again, so each destroyer runs once.
            // A null list, as on the first call, always accepts the delegate.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            
            GC.KeepAlive(this);
        }
        
        protected readonly NativeArcPolarManagerHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeArcDataHandle m_spModelObserver;

        private bool m_IsDisposed;
        
        private Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the managed disposal path releases anything here. When disposing is false, this
            // method does nothing.
            if (disposing)
            {
                try
                {
                    ReleaseProperties();
                }
                finally
                {
                    // Nested finally blocks ensure the observer handle and then the native model
                    // handle are disposed even if releasing properties, or disposing the observer,
                    // throws.
                    try
                    {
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
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after full disposal, so the runtime does not later queue
            // this object for finalization.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
            return;
        }
    }
}
