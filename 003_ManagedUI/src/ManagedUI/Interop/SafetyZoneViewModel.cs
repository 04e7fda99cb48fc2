/*
 * Wraps a native safety-zone manager for data binding. The constructor stores the manager pointer
 * in a handle and attaches an observer to the manager's model; any change to the model raises
 * PropertyChanged with an empty name, meaning every property. Subclasses register destroyers as
 * they assign commands and editable properties. Explicit disposal runs those destroyers with null,
 * resets the manager handle, then disposes the observer handle and finally the manager handle.
 * Errors are never reported: HasErrors is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class SafetyZoneViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Nothing is released when called with false; handles and destroyers are managed objects
        /// and are only touched on explicit disposal.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The try/finally nesting guarantees that the observer and then the manager handle
                // are disposed even if releasing commands and properties, or the observer, throws.
                try
                {
                    ReleaseCommandsAndProperties();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spNativeModel).Dispose();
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
            Dispose(true);
            // Explicit disposal has done all the work, so finalization of this object is
            // suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        //
        // summary:
        //     Occurs when a property value changes.
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The instance lock makes the read-combine-write of the delegate field atomic across
            // threads.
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

        //
        // summary:
        //     Occurs when the validation errors have changed for a property or for the entire
        //     entity.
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
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // A local copy keeps the null check and the invocation consistent if another thread
            // removes the last handler in between.
            PropertyChangedEventHandler pPropertyChanged = m_PropertyChanged;
            if (pPropertyChanged != null)
            {
                pPropertyChanged(sender, args);
            }
        }

        /// <summary>
        /// Virtual, so derived classes can add dependent notifications; the model observer's
        /// empty-name calls go through the override.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> pErrorsChanged = m_ErrorsChanged;
            if (pErrorsChanged != null)
            {
                pErrorsChanged(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::ISafetyZoneManager* RawNativeModel
        {
            get
            {
                // Fetched fresh from the handle each time, never cached in this class.
                global::ISafetyZoneManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::SafetyZoneManagerHandle m_spNativeModel;

        private readonly global::SafetyZoneObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// One multicast delegate for all command destroyers; invoking it once with null clears
        /// every registered command, in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Mixed delegate types, Action of EditableBoolViewModel and of EditableDoubleViewModel, so
        /// entries are invoked by DynamicInvoke rather than a typed call.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe SafetyZoneViewModel(global::ISafetyZoneManager* manager)
        {
            // Created first so that it exists before any derived setter registers into it.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::SafetyZoneManagerHandle(manager);
            // The observer callback captures this; disposal of the observer handle happens in
            // Dispose(true), before the manager handle is disposed.
            m_spModelObserverImpl = new global::SafetyZoneObserverHandle((OpaqueBlock036*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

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

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        private void ReleaseCommandsAndProperties()
        {
            Action<ICommand> aCommandDestroyer = m_CommandDestroyer;
            if (aCommandDestroyer != null)
            {
                // With null, each destroyer empties its command property and disposes the previous
                // command when it is IDisposable; no new destroyer is registered for a null value.
                aCommandDestroyer(null);
                // Cleared so that a repeated release skips the command destroyers.
                m_CommandDestroyer = null;
            }
            // Calling a setter with null leaves this list untouched, so enumerating while invoking
            // is valid; an append during the loop would make the enumerator throw.
            List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                object[] array;
                do
                {
                    Delegate current = enumerator.Current;
                    array = new object[1];
                    array[0] = null;
                    current.DynamicInvoke(array);
                }
                while (enumerator.MoveNext());
            }
            // Reset after all destroyers so the cleared properties and commands were released
            // before the manager handle changes.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void AttachedCommandToProperties()
        {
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
