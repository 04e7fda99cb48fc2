/*
 * Wraps the native UV manager for a bound view model. A NativeUVManagerHandle supplies the raw
 * ISurfaceEditUVManager pointer, and a NativeUVObserverHandle watches the model. Change
 * notifications reach subscribers through two lock-guarded delegate lists. Derived classes can
 * register one-time property destroyers. The teardown order is fixed: DisposeManaged, then the
 * observer handle, then the UV manager handle, and each step is protected so later steps still
 * run.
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
    /// <summary>
    /// Generated wrapper for ISurfaceEditUVManager
    ///</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceEditUVViewModelBase: IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        

        private void DisposeUnmanaged()
        {
        }
        
        /// <summary>
        /// Null when nobody listens. raise_PropertyChanged skips the call in that case.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Each add and remove runs under a lock on this instance, so concurrent subscriptions
            // cannot overwrite each other's combined delegate.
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
            // The local copy guards against the field becoming null on another thread between the
            // test and the invocation.
            PropertyChangedEventHandler e = this.m_PropertyChangedHandler;
            if (e != null)
            {
                e(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// ErrorsChanged subscribers, with the same null-means-empty rule and the same locking.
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
        /// Builds DataErrorsChangedEventArgs from the name as given and raises it with this object
        /// as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Owning handle to the native UV manager. RawNativeModel reads the interface pointer
        /// through it.
        /// </summary>
        protected readonly NativeUVManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by derived destroyer methods while they clear a property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Observer handle, released between DisposeManaged and the UV manager handle.
        /// </summary>
        private readonly NativeUVObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        [Browsable(false)]
        public unsafe ISurfaceEditUVManager* RawNativeModel
        {
            get
            {
                // GetUVManager reads the interface pointer stored at the start of the handle's
                // native block. It returns whatever is there each time it is called.
                ISurfaceEditUVManager* RetVal = this.m_spNativeModel.GetUVManager();
                // Prevents the wrapper from being collected before the pointer has been fetched.
                GC.KeepAlive(this);
                return RetVal;
            }
        }
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Array.LastIndexOf compares by delegate equality, meaning the same method on the same
            // target. A destroyer passed twice is therefore combined only once. The null check
            // avoids searching a list that does not exist yet.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// If DisposeManaged throws, the finally blocks still dispose the observer and then the UV
        /// manager handle before the exception leaves the method. The disposing false path does
        /// nothing here.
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
            // The finalizer is suppressed because cleanup has already been done.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
#pragma warning restore 1591
