/*
 * Base view model over a native check-associativity manager. It raises change and error events for
 * binding, gives out the raw manager pointer, and collects cleanup callbacks that derived property
 * setters register. Dispose(true) calls DestroyModel, which invokes the command cleaners, then
 * each property cleaner with null, then resets the native handle. The model observer and the
 * native handle are then disposed in nested finally blocks. HasErrors and GetErrors report no
 * errors.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;
    using MCCoreBase.ViewModels.Entity;
    
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class NativeModelViewModelBase4 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        /// <summary>
        /// Readable by derived classes; reset at the end of DestroyModel and disposed after the
        /// observer.
        /// </summary>
        protected readonly global::NativeManagerHandle2 m_spNativeModel;
        
        private readonly global::ModelObserverImpl m_spModelObserverImpl;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Grows by Delegate.Combine in RegisterCommandDestroyer, so calling it once reaches every
        /// registered command setter.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Holds Action&lt;EditableBoolViewModel&gt;, Action&lt;EditableStringViewModel&gt; and
        /// Action&lt;EntityReferenceViewModelCollection&gt; side by side, so the element type is
        /// Delegate.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        
        /// <summary>
        /// Children first, native model last: each registered setter disposes its old value before
        /// the native manager is reset.
        /// </summary>
        private void DestroyModel()
        {
            System.Action<System.Windows.Input.ICommand> local = m_CommandDestroyer;
            if ((local != null))
            {
                // Each setter receives null; since setters register only non-null values, this
                // loop and the command call add no new cleaners.
                local(null);
                // Dropping the delegate means a repeated teardown skips the commands.
                m_CommandDestroyer = null;
            }
            // For example, AssociativeResults holding R: its lambda sets null, the setter raises
            // the change and disposes R; a second pass finds null equal to null and does nothing.
            foreach (System.Delegate currentPropertyDestroyer in m_PropertyDestroyers)
            {
                // Wrapped in an array so null becomes the one argument rather than an empty
                // argument list.
                currentPropertyDestroyer.DynamicInvoke(((object[])(new object[] {
                                null})));
            }
            // Reset only after the child view models above have been released.
            m_spNativeModel.reset();
            if ((m_IsDisposed == false))
            {
                m_IsDisposed = true;
            }
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Both accessors lock on this instance, keeping Combine and Remove from racing.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Local copy keeps a concurrent unsubscribe from nulling the delegate between the
            // check and the call.
            System.ComponentModel.PropertyChangedEventHandler local = m_PropertyChanged;
            if ((local != null))
            {
                local(sender, args);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> local = m_ErrorsChanged;
            if ((local != null))
            {
                local(sender, args);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        
        /// <summary>
        /// Returns whatever the native handle's get method yields; nothing is cached here.
        /// </summary>
        public unsafe global::IDraftingCheckAssociativityManager* RawNativeModel {
            get {
                global::IDraftingCheckAssociativityManager* tmp0_rtn = this.m_spNativeModel.@get();
                GC.KeepAlive(this);
                return tmp0_rtn;
            }
        }
        
        
        
        protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Used by the string result properties of the derived associativity view model.
        /// </summary>
        protected void RegisterStringDestroyer(System.Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        protected void RegisterEntityCollectionDestroyer(System.Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// Register additional cleaners.
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Appends rather than replaces, so several commands share one cleanup delegate.
            m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(System.Delegate.Combine(m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // A false flag releases nothing at this level.
            if (disposing)
            {
                try
                {
                    DestroyModel();
                }
                finally
                {
                    // The native handle's Dispose sits in the innermost finally, so it runs even
                    // if DestroyModel or the observer's Dispose throws.
                    try
                    {
                        ((System.IDisposable)(m_spModelObserverImpl)).Dispose();
                    }
                    finally
                    {
                        ((System.IDisposable)(m_spNativeModel)).Dispose();
                    }
                }
            }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Fixed at false; GetErrors likewise returns an empty sequence.
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
