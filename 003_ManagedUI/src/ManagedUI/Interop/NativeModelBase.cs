/*
 * Wraps a host-side surface manager so it can be bound to the UI, in the same shape as the
 * geometry model base. It holds an owning handle for the manager and an observer on the manager's
 * Model member, whose callback raises PropertyChanged for all properties. Derived dialog models
 * register command setters through RegisterCommandDestroyer. Child view-model setters go through
 * the typed register methods, and all of those land in one list. Dispose(true) calls every setter
 * with null, resets the manager handle, then disposes the observer handle and the manager handle.
 * Validation reporting exists only to satisfy INotifyDataErrorInfo and reports nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged, replaced as a whole by the synchronized accessors.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;

        /// <summary>
        /// Owning handle for the manager; it is reset during release and disposed last.
        /// </summary>
        protected readonly NativeSurfaceModelHandle m_spNativeModel;

        /// <summary>
        /// Subscription made in the constructor; it is disposed after ReleaseNativeModel and before
        /// the manager handle.
        /// </summary>
        private readonly NativeSurfaceObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        protected bool m_InPropertyDestroyer;

        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// One list for every registered child setter, whatever its parameter type; entries keep
        /// their registration order.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe NativeModelBase(ISurfaceOverflowUVManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeSurfaceModelHandle(manager);
            // The observer result is cast to the pointer type that the surface observer handle
            // takes.
            m_spModelObserverImpl = new NativeSurfaceObserverHandle((OpaqueBlock076*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Runs before either handle is disposed. Commands are cleared first, then child view
        /// models, and then the manager handle is reset, so the manager is still held while any of
        /// those setters run.
        /// </summary>
        private void ReleaseNativeModel()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Set to null so that a second call skips the command setters.
                m_CommandDestroyer = null;
            }
            var enumerator = m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do {
                    var current = enumerator.Current;
                    // Each entry is called with one null argument; three registered setters run in
                    // registration order. A setter that throws ends the loop with a
                    // TargetInvocationException and skips the reset below, though Dispose's
                    // finally blocks still dispose both handles.
                    current.DynamicInvoke(new object[] { null });
                } while(enumerator.MoveNext());
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // Synchronized locks on this instance, so concurrent subscriptions cannot drop
                // each other's handlers.
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy keeps a concurrent remove from nulling the delegate between the check
            // and the call.
            PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChangedHandlers;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandlers;
            if (eventHandler != null)
            {
                eventHandler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe ISurfaceOverflowUVManager* RawNativeModel
        {
            get
            {
                {
                    // KeepAlive keeps this object, and so its handle, reachable until the pointer
                    // has been read.
                    ISurfaceOverflowUVManager* result = m_spNativeModel.GetTarget();
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// <summary>
        /// These typed methods only make the compiler check, at the call site, that the setter fits
        /// the child view-model type. Storage and release treat all entries alike.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterGeometryTypePropertyDestroyer(Action<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine keeps every registered setter; when called with null they all run, in
            // registration order.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released on this path.
            if (disposing)
            {
                try {
                    // Nested finally blocks run the observer disposal and then the manager handle
                    // disposal even if release throws.
                    ReleaseNativeModel();
                } finally {
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual bool HasErrors
        {
            get
            {
                // Fixed at false, so ErrorsChanged fires only through explicit RaiseErrorsChanged
                // calls.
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
