/*
 * Base view model over a native ISurfaceFenceManager. The constructor wraps the manager in a
 * handle and registers an observer on its model. Each change in the model raises PropertyChanged
 * with an empty name, so bound views re-read every property. Subclasses register setters for their
 * editable properties and commands. Dispose(true) calls those setters with null, resets the native
 * handle, and then disposes the observer and then the handle.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceFenceManagerBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private event PropertyChangedEventHandler m_PropertyChanged;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on the instance, so concurrent add and remove calls are serialized.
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
            // Reading into a local avoids a race with the last handler unsubscribing between the
            // check and the call.
            PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Wraps the name in event args; callers use nameof(...) for a single property or
            // string.Empty for all of them.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private event EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)
                       Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)
                       Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(
            object sender, DataErrorsChangedEventArgs args)
        {
            // Same snapshot pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(sender, args);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Wraps the manager pointer passed to the constructor; it is reset in
        /// DisposeManagedResources and disposed last in Dispose(bool).
        /// </summary>
        protected readonly SurfaceFenceManagerHandle m_spNativeModel;
        public unsafe ISurfaceFenceManager* RawNativeModel
        {
            get
            {
                // Reads the pointer stored in the handle's native block.
                ISurfaceFenceManager* returnValue = m_spNativeModel.GetNative();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Holds the observer created in the constructor; it is disposed before m_spNativeModel.
        /// </summary>
        private readonly SurfaceFenceObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe SurfaceFenceManagerBase(ISurfaceFenceManager* manager)
        {
            // The handle is set before the observer is created, so the handle already exists when
            // a change callback fires.
            m_spNativeModel = new SurfaceFenceManagerHandle(manager);
            // Observes the manager's Model member; each change raises PropertyChanged with
            // string.Empty, the WPF signal that all bound properties may have changed.
            m_spModelObserverImpl = new SurfaceFenceObserverHandle((OpaqueBlock055*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        protected bool m_InPropertyDestroyer;

        private Action<ICommand> m_CommandDestroyer;
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Multicast combine; one invocation with null later clears all registered commands.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The destroyers run in registration order during disposal; an entry repeats whenever a
        /// property is assigned a non-null value more than once.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
        /// <summary>
        /// Stores an Action&lt;EditableDoubleViewModel&gt; as a Delegate so it can sit in the
        /// shared list with other setter types.
        /// </summary>
        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same registration for the nested EditableGeometryTypeViewModel type, which is reached
        /// through SurfaceFenceManagerViewModel.
        /// </summary>
        protected void RegisterEditableGeometryTypeDestroyer(Action<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        private void DisposeManagedResources()
        {
            if (m_CommandDestroyer != null)
            {
                // A null argument clears each command property through its own setter; nulling the
                // field stops a repeat call on a second disposal.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate del in m_PropertyDestroyers)
            {
                // DynamicInvoke needs an object[] of arguments; here the single argument is null.
                object[] parameters = new object[1];
                parameters[0] = null;
                del.DynamicInvoke(parameters);
            }
            // Reset after all properties are cleared, so no property setter runs against a handle
            // that has already been reset.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Each finally still runs if the step before it throws, so the observer and the
                // handle are always disposed in that order.
                try
                {
                    DisposeManagedResources();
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
