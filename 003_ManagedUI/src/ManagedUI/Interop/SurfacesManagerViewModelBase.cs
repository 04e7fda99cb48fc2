/*
 * Wraps a host pointer to a trim-to-surfaces manager as a bindable object, the base for dialog
 * view models over that manager. The constructor keeps the pointer in a handle and registers an
 * observer on the manager's model. The observer's callback raises PropertyChanged with an empty
 * name, asking listeners to refresh every property. Derived classes register setters for commands
 * and for bool, entity-reference and trim-method child view models. Dispose(true) calls all of
 * those setters with null and resets the handle, then disposes the observer and the handle.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ZENVEVEL.Interop;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfacesManagerViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// RawNativeModel reads the manager pointer back out of this handle through GetHandle.
        /// </summary>
        protected readonly global::SurfacesManagerHandle m_spNativeModel;
        /// <summary>
        /// Built from the ObserveModel result; disposed after release and before the handle.
        /// </summary>
        private readonly global::ModelObserverHandle8 m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters from the three typed Register methods, invoked with null in the order they
        /// were added.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe SurfacesManagerViewModelBase(global::ISurfaceTrimToSurfacesManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::SurfacesManagerHandle(manager);
            // &manager->Model is the address of the model inside the host manager. The callback
            // captures this, so each call from the observer raises PropertyChanged with an empty
            // name here.
            m_spModelObserverImpl = new global::ModelObserverHandle8(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void ReleaseResources()
        {
            // Commands are cleared before child view models. The command chain runs once and is
            // then dropped, so a repeat release skips it.
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var destroyer in m_PropertyDestroyers)
            {
                // Each setter receives null as its only argument. DynamicInvoke is what lets the
                // list mix setters of the three parameter types.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // Reset comes after the setters, so the handle still holds the manager while their
            // change events run.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Instance-synchronized add and remove keep concurrent subscriptions from overwriting
            // each other.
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
            // The local copy guards against the field turning null between the check and the call.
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

        public unsafe global::ISurfaceTrimToSurfacesManager* RawNativeModel
        {
            get
            {
                global::ISurfaceTrimToSurfacesManager* result = m_spNativeModel.GetHandle();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Each call appends, so registering the same property twice makes release null it twice.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterTrimMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine with a null field yields the setter alone; each later setter is appended
            // after it.
            m_CommandDestroyer = (Action<ICommand>)global::System.Delegate.Combine(m_CommandDestroyer, (global::System.Delegate)setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, the base does nothing; only explicit disposal releases the
            // host objects.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // Each disposal sits in its own finally, so a throw from ReleaseResources or
                    // from the observer still lets the handle be disposed.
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

        /// <summary>
        /// Fixed at false; ErrorsChanged fires only when RaiseErrorsChanged is called.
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
