/*
 * Wraps a native surface-edit manager for a data-bound view model. It holds owning handles to the
 * native model and to its observer, and it raises PropertyChanged and ErrorsChanged so bindings
 * can react. Subscribers live in two private delegate fields, and every add and remove locks the
 * instance. Derived view models register per-property destroyer delegates and override
 * Dispose(bool). The overrides shown call down to this Dispose(true), which releases the managed
 * part first, then the observer handle, then the native model handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows;

using ManagedUI.Interop;
using MCCoreBase.Interop;
using MCCoreBase.ViewModels;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase4: IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        
        private void DisposeUnmanaged()
        {
        }
        
        /// <summary>
        /// Combined PropertyChanged subscriber list. Null means there are no subscribers, and
        /// raise_PropertyChanged checks for that before invoking.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance. Without it, two threads adding at once could
            // both read the old list, and one of the additions would be lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The field is copied to a local first. If a handler is removed on another thread
            // between the null check and the call, the local still holds a delegate that can be
            // invoked.
            PropertyChangedEventHandler e = this.m_PropertyChangedHandler;
            if (e != null)
            {
                e(sender, args);
            }
        }
        /// <summary>
        /// The sender is always this wrapper. Only the property name varies.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Combined ErrorsChanged subscribers. It follows the same rules as the PropertyChanged
        /// list: null means empty, and changes are made under the instance lock.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> e = this.m_ErrorsChangedHandler;
            if (e != null)
            {
                e(sender, args);
            }
        }
        /// <summary>
        /// Passes the name through unchanged in new DataErrorsChangedEventArgs, with this instance
        /// as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Owning handle to the native surface-edit manager. Dispose(bool) releases it last.
        /// </summary>
        protected readonly NativeSurfaceEditManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// The property destroyer methods of derived view models set this to true when they clear a
        /// property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Observer handle. Dispose releases it after DisposeManaged and before the native model
        /// handle.
        /// </summary>
        private readonly NativeResetHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        [Browsable(false)]
        public unsafe ISurfaceEditManager* RawNativeModel
        {
            get
            {
                ISurfaceEditManager* RetVal = this.m_spNativeModel.GetPointer();
                // Keeps the wrapper reachable until the pointer has been read from its handle, so
                // it cannot be collected in the middle of the getter.
                GC.KeepAlive(this);
                return RetVal;
            }
        }
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so a repeat registration is skipped.
            // For example, adding the same instance's destroyer twice leaves an invocation list of
            // length one. The null test comes first because there is no list to search while
            // nothing is registered.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The nested try/finally blocks let each later step run even if an earlier one throws. If
        /// DisposeManaged throws, both handles are still disposed, and then the exception
        /// propagates. When disposing is false, nothing is released at this level.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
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
            this.Dispose(true);
            // SuppressFinalize stops the runtime from finalizing an object that was already
            // cleaned up explicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
