/*
 * Wraps a native model behind a DraftingSmartDimensionsHandle, observed through a
 * NativeResetHandle3, and exposes the raw manager pointer through RawNativeModel for bindings.
 * PropertyChanged and ErrorsChanged are hand-written events whose add and remove lock on the
 * instance; RaisePropertyChanged and RaiseErrorsChanged fire them with this view model as sender.
 * Derived classes hand cleanup delegates to RegisterPropertyDestroyer, which skips a delegate
 * already in the list. Dispose(true) runs ReleaseResources, then disposes the observer handle,
 * then the model handle, and each later step runs even if an earlier one throws.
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
    public partial class DraftingSmartDimensionsViewModel : ManagedUI.Interop.IViewModelBase, System.IDisposable
    {
        
        /// <summary>
        /// Multicast list behind PropertyChanged; null while no handler is attached.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandlers;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> errorsChangedHandlers;
        
        /// <summary>
        /// Owns the native model handle; it is the last thing Dispose(bool) releases.
        /// </summary>
        protected readonly global::DraftingSmartDimensionsHandle m_spNativeModel;
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Derived view models set this to true in their Destroy...Property methods before they
        /// clear a property.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        
        /// <summary>
        /// Observer handle, disposed after ReleaseResources and before the model handle.
        /// </summary>
        private readonly global::NativeResetHandle3 m_spModelObserver;
        
        public static string IsInvalidPropertyName;
        
        private bool m_IsDisposed = false;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        /// <summary>
        /// Cleanup delegates combined by RegisterPropertyDestroyer; null until the first one is
        /// registered.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's update to the delegate field.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field returns value itself, so the first subscriber starts
                // the list.
                this.propertyChangedHandlers = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching entry; removing a handler that was never added
                // leaves the list unchanged.
                this.propertyChangedHandlers = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copying the field to a local means a concurrent unsubscribe that sets the field to
            // null cannot cause a null call between the check and the invoke.
            System.ComponentModel.PropertyChangedEventHandler e = this.propertyChangedHandlers;
            if ((e != null))
            {
                e(sender, args);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always passes this as sender, so listeners see the view model rather than whoever
            // called.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.errorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this.errorsChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.errorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this.errorsChangedHandlers, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Same local copy as raise_PropertyChanged, guarding against the field going null
            // between the check and the call.
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> e = this.errorsChangedHandlers;
            if ((e != null))
            {
                e(sender, args);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName)
        {
            // Listeners receive the given property name in DataErrorsChangedEventArgs, with this
            // view model as sender.
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Hidden from property grids, which the ExpandableObjectConverter on the class would
        /// otherwise let users expand into.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public unsafe global::IDraftingSmartDimensionsManager* RawNativeModel
        {
            get
            {
                // Delegates to DraftingSmartDimensionsHandle.GetHandle, which reads the pointer
                // stored in the first slot of the native block.
                global::IDraftingSmartDimensionsManager* retVal = this.m_spNativeModel.GetHandle();
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same method on the
            // same object twice is skipped: registering A, A, then B leaves A followed by B.
            if (((this.m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                this.m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            System.GC.KeepAlive(this);
        }
        
        protected unsafe void SetFontReferenceCollection(ref NativeObservableCollection @field, global::IFontReferenceCollection* collection)
        {
            // Reinterprets the native collection pointer as NativeRecord066*, wraps it in a new
            // NativeObservableCollection and stores that in the caller's field, replacing whatever
            // the field held.
            @field = new NativeObservableCollection((global::NativeRecord066*)collection);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only explicit disposal frees anything; when disposing is false the method does
            // nothing.
            if (disposing)
            {
                // The nested try/finally blocks dispose the observer and model handles even if
                // ReleaseResources or the observer's Dispose throws; any exception still
                // propagates after them.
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
            // Finalization is suppressed once resources have been released through Dispose(true).
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
