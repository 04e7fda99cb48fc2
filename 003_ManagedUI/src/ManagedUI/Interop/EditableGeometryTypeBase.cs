/*
 * Base view model over a native editable geometry type. It implements INotifyPropertyChanged and
 * INotifyDataErrorInfo for binding. The constructor wraps the native pointer in a handle and
 * observes the model, and each model change raises PropertyChanged with an empty name. Disposal
 * first runs the registered destroyers with null, then resets the native handle. It then disposes
 * the observer and after it the handle, each inside its own finally.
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
    public partial class EditableGeometryTypeBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; the accessors below combine handlers into it and
        /// remove them from it.
        /// </summary>
        private event PropertyChangedEventHandler m_PropertyChanged;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so two threads subscribing at once cannot
            // overwrite each other's Delegate.Combine result.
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
            // Copies the delegate to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Raises the event with this object as sender; raise_PropertyChanged is virtual, so a
            // subclass can intercept every notification here.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Backing delegate for ErrorsChanged, guarded the same way as m_PropertyChanged.
        /// </summary>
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
            // Takes a local snapshot for the same reason as raise_PropertyChanged.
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
        /// Owns the native pointer for the whole life of the view model; it is reset and then
        /// disposed during Dispose(true).
        /// </summary>
        protected readonly EditableGeometryTypeHandle2 m_spNativeModel;
        public unsafe ISurfaceFenceManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Forwards to the handle, which reads the pointer from its native block.
                ISurfaceFenceManager.IEditableGeometryType* returnValue = m_spNativeModel.GetNative();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Holds the model observer; disposing it ends the change callbacks set up in the
        /// constructor.
        /// </summary>
        private readonly EditableGeometryObserverHandle3 m_spModelObserverImpl;
        private bool m_IsDisposed;

        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe EditableGeometryTypeBase(ISurfaceFenceManager.IEditableGeometryType* value)
        {
            // The handle is created first so it exists before any observer callback can raise a
            // notification.
            m_spNativeModel = new EditableGeometryTypeHandle2(value);
            // The callback raises PropertyChanged with an empty name, which tells WPF bindings
            // that all properties may have changed. The address passed is that of the Model member
            // inside value->Value.
            m_spModelObserverImpl = new EditableGeometryObserverHandle3((OpaqueBlock054*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        private Action<ICommand> m_CommandDestroyer;
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // += builds a multicast delegate, so every setter registered here runs on the single
            // call made in DisposeManagedResources.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
        private void DisposeManagedResources()
        {
            if (m_CommandDestroyer != null)
            {
                // Passing null runs each setter with null, which clears that command. The field is
                // then cleared so a second disposal does not invoke the setters again.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate del in m_PropertyDestroyers)
            {
                // The list mixes delegate types with different parameter types, so DynamicInvoke
                // is used; a one-element array holding null passes null as the single argument.
                object[] parameters = new object[1];
                parameters[0] = null;
                del.DynamicInvoke(parameters);
            }
            // Resets the native handle after the destroyers have run, and before the observer and
            // the handle are disposed in Dispose(bool).
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With a false flag nothing is released here.
            if (disposing)
            {
                // The nested finally blocks dispose the observer and then the handle, even if a
                // destroyer or an earlier step throws.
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
