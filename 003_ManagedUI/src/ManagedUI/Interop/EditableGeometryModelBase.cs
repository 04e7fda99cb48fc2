/*
 * Wraps a host-side editable geometry value so it can be bound to the UI. The constructor takes
 * the native pointer into an owning handle and subscribes an observer on the value's Model member.
 * That observer's callback raises PropertyChanged with an empty name, which binding clients treat
 * as a change to every property. Derived view models hook their command properties into release
 * through RegisterCommandDestroyer. Disposal runs in a fixed order: ReleaseNativeModel sets the
 * registered commands back to null, calls the property destroyers and resets the model handle, and
 * only then are the observer handle and the model handle disposed.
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

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableGeometryModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; the synchronized accessors replace it with a new
        /// combined delegate rather than changing it in place.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;

        /// <summary>
        /// Owning handle for the native value: RawNativeModel reads its target, ReleaseNativeModel
        /// resets it, and Dispose disposes it last.
        /// </summary>
        protected readonly NativeEditableGeometryHandle3 m_spNativeModel;

        /// <summary>
        /// Holds the subscription made in the constructor; it is disposed only after
        /// ReleaseNativeModel has finished.
        /// </summary>
        private readonly NativeGeometryObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast of setters registered by derived command properties; calling it with null
        /// makes each one clear its own command.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Each entry is called by ReleaseNativeModel with a single null argument, in list order.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's geometry type value for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe EditableGeometryModelBase(ISurfaceOverflowUVManager.IEditableGeometryType* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeEditableGeometryHandle3(value);
            // The callback passes string.Empty rather than a property name, so one change in the
            // host makes bound clients reread all properties.
            m_spModelObserverImpl = new NativeGeometryObserverHandle(Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Commands are nulled while the native model is still held, so code reached from those
        /// setters still finds the handle un-reset.
        /// </summary>
        private void ReleaseNativeModel()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // With two command setters registered, both run here in registration order; each
                // sets its property to null, which raises PropertyChanged and disposes the old
                // command if it implements IDisposable.
                commandDestroyer(null);
                // Cleared so that a second release does not call the setters again.
                m_CommandDestroyer = null;
            }
            var enumerator = m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do {
                    var current = enumerator.Current;
                    // DynamicInvoke is needed because the list holds Action<T> delegates of
                    // differing T; null fits any reference-typed T, and an exception thrown by a
                    // setter arrives wrapped in TargetInvocationException.
                    current.DynamicInvoke(new object[] { null });
                } while(enumerator.MoveNext());
            }
            // The model handle is reset only after every setter has run.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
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
            // The field is copied to a local first, so a remove on another thread between the null
            // check and the call cannot make the call hit null.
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

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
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

        public unsafe ISurfaceOverflowUVManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                {
                    // KeepAlive after the read keeps this object, and so its handle, reachable
                    // until the pointer has been taken.
                    ISurfaceOverflowUVManager.IEditableGeometryType* result = m_spNativeModel.GetTarget();
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine appends, so a setter registered twice runs twice on release; the second call
            // finds its property already null and does nothing.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released on this path.
            if (disposing)
            {
                // Nested finally blocks make each later step run even if an earlier one throws:
                // the observer handle first, then the model handle.
                try {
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
