/*
 * Wraps a native manager for data binding. It holds the manager through a handle and watches the
 * manager's model so that each model change reaches bindings as a PropertyChanged event.
 * Subclasses register setter delegates for their commands and properties. Teardown calls each of
 * those delegates with null so the subclass setters release what they hold, then resets the model
 * handle and disposes both native handles. INotifyDataErrorInfo is implemented, but no errors are
 * ever stored.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;
    using MCCoreBase.ViewModels.Entity;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NotifyingViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Delegate chains behind the two events; they change only inside the synchronized add and
        /// remove accessors.
        /// </summary>
        private PropertyChangedEventHandler __PropertyChanged_pb;
        private EventHandler<DataErrorsChangedEventArgs> __ErrorsChanged_pb;
        /// <summary>
        /// Owns the manager for the life of the view model; RawNativeModel reads the manager
        /// pointer through it.
        /// </summary>
        protected readonly global::ReflowUVManagerHandle m_spNativeModel;
        private readonly global::ModelObserverHandle6 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Every registered command setter, combined into one multicast delegate, so a single call
        /// with null reaches each of them in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Property setters take different parameter types, so they are stored as Delegate and
        /// called with DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NotifyingViewModelBase(ISurfaceReflowUVManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::ReflowUVManagerHandle(manager);
            // The observer callback raises PropertyChanged with an empty name, which by the
            // INotifyPropertyChanged convention tells bindings that every property may have
            // changed.
            m_spModelObserverImpl = new global::ModelObserverHandle6(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private unsafe void __dtor()
        {
            object[] parameters;
            // The chain is read into a local once, and the field is cleared after the call, so a
            // second __dtor does not run the command setters again.
            Action<ICommand> m_CommandDestroyer = this.m_CommandDestroyer;
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Each property setter gets a single null argument. An exception from a setter arrives
            // wrapped in TargetInvocationException and ends both the loop and __dtor, but the
            // finally blocks in Dispose still dispose both handles.
            using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Delegate current = enumerator.Current;
                    parameters = new object[] { null };
                    current.DynamicInvoke(parameters);
                }
            }
            // The model handle is reset only after every setter has run, so commands and
            // properties are released while the manager is still held.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        private void __finalize()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose one another's change to the chain.
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.__PropertyChanged_pb = (PropertyChangedEventHandler) Delegate.Combine(this.__PropertyChanged_pb, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.__PropertyChanged_pb = (PropertyChangedEventHandler) Delegate.Remove(this.__PropertyChanged_pb, value);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field into a local means a concurrent remove cannot turn the chain to
            // null between the null test and the call.
            PropertyChangedEventHandler handler = this.__PropertyChanged_pb;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.__ErrorsChanged_pb = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.__ErrorsChanged_pb, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.__ErrorsChanged_pb = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.__ErrorsChanged_pb, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.__ErrorsChanged_pb;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// ErrorsChanged can still be raised through this method, even though no errors are ever
        /// stored.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the manager pointer from the handle on every call instead of caching it.
        /// </summary>
        public unsafe ISurfaceReflowUVManager* RawNativeModel =>
            this.m_spNativeModel.GetModelPointer();

        protected void RegisterPropertyDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine keeps duplicates, so a setter registered twice runs twice at teardown.
            this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(this.m_CommandDestroyer, setter);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Teardown runs first. The nested finally blocks then dispose the observer before
                // the model handle, and each still runs if an earlier step throws.
                try
                {
                    this.__dtor();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Everything was released above, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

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
