/*
 * Base wrapper that ties a managed view model to an editable value in the host model. The
 * constructor keeps the native value in a handle and subscribes to its model. Whenever the host
 * reports a change, it raises PropertyChanged with an empty name, which bindings treat as all
 * properties changed. Derived classes read the host through RawNativeModel and register destroyer
 * delegates that clear their command properties. Dispose(true) runs the managed cleanup, then
 * releases the model observer, then the native handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel14 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly SyncMethodHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set by destroyer methods while they clear command properties.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly RelayHandle m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate of registered destroyers; RegisterPropertyDestroyer keeps at most one
        /// entry per delegate.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModel14(ISurfaceRuledLoftedManager.IEditableSyncMethod* value)
        {
            m_spNativeModel = new SyncMethodHandle(value);
            m_spModelObserver = new RelayHandle(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent adds and removes cannot lose a
            // handler while the delegates are being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected unsafe virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so a handler removed on another thread after
            // the null check cannot cause a call through null.
            PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance, whichever object made the call.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var errorChangedEvent = m_ErrorsChanged;
            if (errorChangedEvent != null)
            {
                errorChangedEvent(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        { 
            // The property name is carried in DataErrorsChangedEventArgs, and the sender is always
            // this instance.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));

        }

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe ISurfaceRuledLoftedManager.IEditableSyncMethod* RawNativeModel
        {
            get
            {
                // GC.KeepAlive keeps this object, and with it the handle, alive until the pointer
                // has been read.
                ISurfaceRuledLoftedManager.IEditableSyncMethod* result = m_spNativeModel.GetSyncMethod();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares the target and the method, so registering the same method
            // of the same instance twice, for example DestroyAssignValueCommandProperty, leaves a
            // single entry.
            if ((System.MulticastDelegate)m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each step is nested in the previous finally, so a throw in managed cleanup or in the
            // observer release still lets the native handle be released; nothing is released here
            // when disposing is false.
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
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
            // SuppressFinalize skips finalization, since cleanup has already run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
