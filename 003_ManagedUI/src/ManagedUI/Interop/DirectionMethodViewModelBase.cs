/*
 * Wraps a host pointer to an editable direction method as a bindable object. The constructor keeps
 * the pointer in a holder and registers an observer on the value's model. The observer's callback
 * raises PropertyChanged with an empty name, the INotifyPropertyChanged signal that any property
 * may have changed. Derived classes hand command setters to RegisterCommandDestroyer.
 * Dispose(true) calls those setters with null, runs the property destroyers and resets the holder,
 * then disposes the observer and the holder in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DirectionMethodViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Holder of the host pointer; RawNativeModel reads the pointer back out of it.
        /// </summary>
        protected readonly global::NativeDirectionMethodHolder m_spNativeModel;
        /// <summary>
        /// Keeps the observer registered by the constructor; it is disposed before the holder.
        /// </summary>
        private readonly global::NativeDirectionModelHolder m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of command setters; invoking it with null clears each registered
        /// command in registration order.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry is invoked with one null argument during release, so it must take a single
        /// reference-type parameter.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe DirectionMethodViewModelBase(global::ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeDirectionMethodHolder(value);
            // The lambda captures this, so whenever the observer calls it, this instance raises
            // PropertyChanged with an empty name.
            m_spModelObserverImpl = new global::NativeDirectionModelHolder((OpaqueBlock091*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void ReleaseResources()
        {
            // The delegate is copied to a local, and the field is nulled after the call, so a
            // second release finds nothing to run. The setters receive null and therefore do not
            // re-register, so the chain cannot grow while it runs.
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke lets one list hold setters with different parameter types. It
                // throws if an entry does not take exactly one parameter.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // Runs after the destroyers, so the change events they raise happen while the holder
            // still holds the pointer.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance for add and remove, so concurrent subscriptions
            // cannot drop each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field once means a removal on another thread between the check and the
            // call cannot null the handler out.
            var propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::ISurfaceTrimToPlaneManager.IEditableDirectionMethod* RawNativeModel
        {
            get
            {
                global::ISurfaceTrimToPlaneManager.IEditableDirectionMethod* result = m_spNativeModel.GetNativeDirectionModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            // Delegate.Combine with a null field returns the setter itself. Later setters are
            // appended and run in that order.
            m_CommandDestroyer = (Action<System.Windows.Input.ICommand>)global::System.Delegate.Combine(m_CommandDestroyer, (global::System.Delegate)setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, nothing is released at this level.
            if (disposing)
            {
                // The nested finally blocks make the observer and holder disposals run even if an
                // earlier step throws.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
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
