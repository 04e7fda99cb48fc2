/*
 * Binds a native editable draw direction model to data binding: it keeps the model pointer in a
 * native handle, attaches a native observer whose callback raises PropertyChanged for Value, and
 * gives subclasses the model through RawNativeModel. Subclasses register command setters so that
 * teardown can set their commands to null and dispose them. Dispose(true) runs managed release
 * first, then disposes the observer, then the native handle. ErrorsChanged is raised only when
 * RaiseErrorsChanged is called.
 */
#pragma warning disable 1591

    namespace ManagedUI.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;
    
    
    /// <summary>
    /// A concrete data binding (view model) class for the 'Drafting::INote2::IDrawDirection' component.
    /// </summary>
    [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class DrawDirectionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, System.IDisposable
    {
        
        #region Implementation
        
                private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangedEvent;

        protected readonly global::DrawDirectionNativeHandle m_spNativeModel;

        private readonly global::DrawDirectionObserver m_spModelObserverImpl;

        /// <summary>
        /// Becomes true on the first ReleaseManagedResources call and stays true.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer; invoking it with null runs every
        /// registered command setter in registration order.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Each delegate here is invoked with a single null argument, so DynamicInvoke needs every
        /// delegate to take exactly one parameter that accepts null.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe DrawDirectionViewModelBase(global::IDraftingNoteManager.IEditableDrawDirection* value)
        {
            m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
            m_spNativeModel = new global::DrawDirectionNativeHandle(value);
            // The callback captures this instance, so a change the native observer reports on
            // value->Value.Model raises PropertyChanged for Value and bound views re-read it from
            // the model.
            m_spModelObserverImpl = new global::DrawDirectionObserver((OpaqueBlock002*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void ReleaseManagedResources()
        {
                        // The setters this runs register a destroyer only for non-null values, so
                        // invoking it with null adds none, and the field is cleared once they have
                        // all run.
                        System.Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if ((commandDestroyer != null))
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate prop in this.m_PropertyDestroyers)
            {
                prop.DynamicInvoke(new object[] {
                            null});
            }
            // The native reset comes last in managed release, after every command and property
            // destroyer has run.
            this.m_spNativeModel.reset();
            if (this.m_IsDisposed)
            {
                            }
            else
            {
                this.m_IsDisposed = true;
            }
        }

        private void ReleaseNativeResources()
        {
        }
        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Add and remove take the instance lock through MethodImplOptions.Synchronized, so
        /// concurrent subscriptions don't drop handlers; raising does not take that lock.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {PropertyChangedEvent += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {PropertyChangedEvent -= value;}
        }
        
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if ((PropertyChangedEvent != null))
            {
                PropertyChangedEvent(sender, args);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Every notification, including the observer's Value callback, reports this instance
            // as the sender.
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
}

        /// <summary>
        /// Get-only auto-property with no initializer, so it reads false unless a subclass
        /// overrides it.
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {ErrorsChangedEvent += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {ErrorsChangedEvent -= value;}
        }
        
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            if ((ErrorsChangedEvent != null))
            {
                ErrorsChangedEvent(sender, args);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Reads the pointer from the handle on each access, so it reflects whatever the handle
        /// holds after a reset.
        /// </summary>
        public unsafe global::IDraftingNoteManager.IEditableDrawDirection* RawNativeModel
        {
            get
            {
                return this.m_spNativeModel.ReadModel();
            }
        }
        
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Delegate.Combine appends: with a null field the result is the setter alone, and
            // later setters run after earlier ones.
            this.m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(System.Delegate.Combine(this.m_CommandDestroyer, setter)));
        }
        
        /// <summary>
        /// Releases the resources held by the DrawDirectionViewModelBase instance
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // If ReleaseManagedResources throws, the observer and handle are still disposed before
            // the exception propagates.
            if ((disposing == true))
            {
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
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
            else
            {
                // With disposing false only the native release runs, which does nothing here, and
                // the observer and handle are left as they are.
                this.ReleaseNativeResources();
            }
        }
        
        /// <summary>
        /// Releases all resources held by the DrawDirectionViewModelBase instance
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
#pragma warning restore 1591
