/*
 * Base view model over a native slice manager. It holds a NativeSliceManagerHandle for the model
 * and a NativeSliceObserverHandle, and RawNativeModel returns the manager pointer through
 * GetSliceManager. Its event plumbing follows the same pattern as
 * DraftingSmartDimensionsViewModel: synchronized add and remove, null-checked raises with this as
 * sender, and a destroyer list that skips duplicates. Dispose(true) runs ReleaseResources, then
 * disposes the observer handle, then the model handle, with each later step guarded by finally.
 * DialogViewModel12 derives from it and sets m_InPropertyDestroyer in its destroyer methods.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using System.Windows.Threading;
    
    
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel5 : IViewModelBase, System.IDisposable
    {
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandlers;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> errorsChangedHandlers;
        
        /// <summary>
        /// Owns the native slice manager handle; it is the last thing Dispose(bool) releases.
        /// </summary>
        protected readonly global::NativeSliceManagerHandle m_spNativeModel;
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Protected flag that derived Destroy...Property methods set to true before clearing a
        /// property.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        
        /// <summary>
        /// Observer handle, released between ReleaseResources and the model handle.
        /// </summary>
        private readonly global::NativeSliceObserverHandle m_spModelObserver;
        
        public static string IsInvalidPropertyName;
        
        private bool m_IsDisposed = false;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        /// <summary>
        /// Cleanup delegates combined by RegisterPropertyDestroyer, each present at most once.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Locks on the instance, so subscribe and unsubscribe calls run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandlers = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandlers = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The local copy keeps the invoke from hitting null if the last handler is removed on
            // another thread after the check.
            System.ComponentModel.PropertyChangedEventHandler e = this.propertyChangedHandlers;
            if ((e != null))
            {
                e(sender, args);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // DialogViewModel12's destroyers call this after nulling a field, so bindings re-read
            // the property and get null.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.errorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this.errorsChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.errorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this.errorsChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Same race guard as raise_PropertyChanged.
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> e = this.errorsChangedHandlers;
            if ((e != null))
            {
                e(sender, args);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Kept out of property grids, which the class's ExpandableObjectConverter would otherwise
        /// let users expand into.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public unsafe global::IWireframeCurveSliceManager* RawNativeModel
        {
            get
            {
                // Gets the pointer from NativeSliceManagerHandle.GetSliceManager; KeepAlive then
                // keeps this view model, and so the handle it holds, reachable until the read
                // returns.
                global::IWireframeCurveSliceManager* retVal = this.m_spNativeModel.GetSliceManager();
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Registering DestroyOKCommandProperty twice on the same instance leaves a single
            // entry, because delegate equality matches both target and method.
            if (((this.m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                this.m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            System.GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, all cleanup here is skipped.
            if (disposing)
            {
                // Cleanup runs in the order ReleaseResources, observer, model; each finally makes
                // sure the next step runs even when a prior step throws.
                try
                {
                    this.ReleaseResources();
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
            // No finalizer work is needed after explicit disposal.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
