/*
 * Base view model over a native hole table manager. It raises PropertyChanged and ErrorsChanged
 * for binding, exposes the raw manager pointer, and keeps cleanup callbacks that derived classes
 * register from their property setters. Teardown runs through Dispose(true): DestroyModel calls
 * every command and property cleaner with null, so derived setters clear their fields and dispose
 * the old values, then it resets the native handle. After that the observer handle and then the
 * native handle are disposed. No validation errors are ever reported.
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
    public class HoleTableViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        /// <summary>
        /// Shared with derived classes; DestroyModel resets it after the child view models are
        /// cleared, and Dispose disposes it last.
        /// </summary>
        protected readonly global::HoleTableManagerHandle m_spNativeModel;
        
        private readonly global::ModelObserverHandle18 m_spModelObserverImpl;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer; one invocation calls every
        /// registered command setter in registration order.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Typed as Delegate so setters of different Action&lt;T&gt; types can share one list,
        /// which is why they are called through DynamicInvoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        
        /// <summary>
        /// Order matters: commands, then properties, then the native model, so child view models
        /// are released before the native object behind them is reset.
        /// </summary>
        private void DestroyModel()
        {
            System.Action<System.Windows.Input.ICommand> local = m_CommandDestroyer;
            if ((local != null))
            {
                // Passing null makes each setter clear its property; with a null value the setters
                // skip registration, so no cleaner is added while this teardown runs.
                local(null);
                // Cleared so a second teardown does not run the command setters again.
                m_CommandDestroyer = null;
            }
            // The list is not cleared; if DestroyModel runs again, each setter gets null while its
            // field is already null, so old and new values match and nothing happens.
            foreach (System.Delegate currentPropertyDestroyer in m_PropertyDestroyers)
            {
                // The one-element array supplies null as the single argument; passing null alone
                // would mean no arguments and fail for a one-parameter Action.
                currentPropertyDestroyer.DynamicInvoke(((object[])(new object[] {
                                null})));
            }
            m_spNativeModel.reset();
            if ((m_IsDisposed == false))
            {
                m_IsDisposed = true;
            }
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler while combining.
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
            // Copied to a local so a handler removed on another thread between the check and the
            // call cannot cause a null invocation.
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
        /// Reads through HoleTableManagerHandle.GetHoleTableManager, which dereferences the native
        /// block on every call.
        /// </summary>
        public unsafe global::IDraftingHoleTableManager* RawNativeModel {
            get {
                global::IDraftingHoleTableManager* tmp0_rtn = this.m_spNativeModel.GetHoleTableManager();
                GC.KeepAlive(this);
                return tmp0_rtn;
            }
        }
        
        
        
        /// <summary>
        /// Derived setters pass a lambda that writes their property; DestroyModel later calls it
        /// with null.
        /// </summary>
        protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        protected void RegisterDoubleDestroyer(System.Action<EditableDoubleViewModel> setter)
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
            // Combine appends, so the single invocation in DestroyModel clears every command
            // registered this way.
            m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(System.Delegate.Combine(m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released here.
            if (disposing)
            {
                try
                {
                    DestroyModel();
                }
                finally
                {
                    // Nested finally blocks make sure the native handle is disposed even if
                    // disposing the observer throws.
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
        /// Always false, matching GetErrors, so bindings never show validation errors from this
        /// model.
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
