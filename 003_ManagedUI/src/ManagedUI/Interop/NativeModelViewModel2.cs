/*
 * Wraps a native manager pointer so the UI can bind to it. The constructor keeps the pointer in a
 * handle and installs an observer on the manager's model; the observer's callback raises
 * PropertyChanged with an empty name, which bindings treat as a change to every property. Derived
 * view models register a destroyer each time they assign a command or editable property.
 * Dispose(true) calls every destroyer with null, resets the manager handle, then disposes the
 * observer handle and last the manager handle. Validation is stubbed to report no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModel2(global::IPrimitiveTorusManager* manager)
        {
            // The destroyer list only grows: registration appends to it, and the release pass
            // walks it without clearing it.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::PrimitiveTorusManagerHandle(manager);
            // The callback captures this and calls the virtual RaisePropertyChanged, so an
            // override in a derived class also receives these empty-name notifications.
            m_spModelObserverImpl = new global::ModelObserverHandle((OpaqueBlock035*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path releases anything; with false this level does nothing, so no
            // destroyer or handle is touched from a finalizer.
            if (disposing)
            {
                // The nested try/finally blocks fix the order even when something fails: commands
                // and properties first, then the observer handle, then the manager handle. Each
                // later step still runs if an earlier one throws.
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        //
        // summary:
        //     Occurs when a property value changes.
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance. Two threads subscribing at once therefore
            // cannot both read the old delegate and lose one subscriber when the combined result
            // is written back.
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
            // Copied to a local so that an unsubscribe on another thread, between the null check
            // and the call, cannot make it null.
            PropertyChangedEventHandler pPropertyChanged = m_PropertyChanged;
            if (pPropertyChanged != null)
            {
                pPropertyChanged(sender, args);
            }
        }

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

        public unsafe global::IPrimitiveTorusManager* RawNativeModel
        {
            get
            {
                // Read from the handle on every access rather than cached, so callers such as
                // command lambdas get whatever pointer the handle holds at that moment.
                global::IPrimitiveTorusManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::PrimitiveTorusManagerHandle m_spNativeModel;

        private readonly global::ModelObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Multicast delegate: every command destroyer is combined in, and one call runs them all
        /// in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds destroyers of two delegate types, bool and double property setters, which is why
        /// the list is typed Delegate and its entries are run through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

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
                // Each command destroyer stores null in its property, which raises PropertyChanged
                // and disposes the old command if it is IDisposable. A null value registers no new
                // destroyer.
                aCommandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // Setters called with null register nothing, so this loop never adds to the list it is
            // enumerating; adding would make MoveNext throw InvalidOperationException.
            List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                object[] array;
                do
                {
                    Delegate current = enumerator.Current;
                    // A one-element argument array holding null, matching the single parameter
                    // that every registered setter takes.
                    array = new object[1];
                    array[0] = null;
                    current.DynamicInvoke(array);
                }
                while (enumerator.MoveNext());
            }
            // Runs only after every destroyer, so commands and properties are cleared while the
            // manager handle still holds its pointer.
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
