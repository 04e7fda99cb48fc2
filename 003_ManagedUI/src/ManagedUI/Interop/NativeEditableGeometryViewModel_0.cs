/*
 * Base view model for one native editable geometry value. The constructor wraps the native pointer
 * in a handle and observes its model, raising PropertyChanged for Value, and RawNativeModel hands
 * the pointer to subclasses. Subclass command setters register destroyers here. Dispose(true)
 * calls them with null, resets the handle, then disposes the observer and the handle in nested
 * finally blocks.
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
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeEditableGeometryViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }


        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field once into a local keeps a concurrent removal from turning it null
            // between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null) handler(sender, args);
        }


        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Each call allocates new args with the given name; the observer callback passes
            // "Value".
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool m_HasErrors;
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_HasErrors;
            }
        }
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }


        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null) handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));

        }



        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe NativeEditableGeometryViewModel(global::IWireframeEllipseManager.IEditableGeometryType* value)
        {
            m_spNativeModel = new global::NativeEditableGeometryHandle4(value);
            // The callback captures this and raises PropertyChanged("Value"); ObserveModel's
            // result is cast to the opaque pointer type the observer handle takes.
            m_spModelObserverImpl = new global::EditableGeometryObserverHandle2((OpaqueBlock122*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        public unsafe global::IWireframeEllipseManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Fetched through the handle on each access, not cached in this class.
                global::IWireframeEllipseManager.IEditableGeometryType* __ret = this.m_spNativeModel.GetEditableGeometry();
                GC.KeepAlive(this);
                return __ret;
            }
        }

        protected readonly global::NativeEditableGeometryHandle4 m_spNativeModel;

        private readonly global::EditableGeometryObserverHandle2 m_spModelObserverImpl;

        private bool m_IsDisposed = false;

        /// <summary>
        /// Multicast delegate of command setters; each registration appends another setter, and
        /// DisposeManaged invokes the whole chain once with null.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// Setters of any signature taking one argument, stored as Delegate so they can be called
        /// through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private void DisposeManaged()
        {

            // One shared argument array holding null, so every property destroyer receives null as
            // its single parameter.
            var defaultValue = new object[] { null };

            if (m_CommandDestroyer != null)
            {
                // Example: with EnterKey and AssignValue registered, this sets both to null, which
                // raises PropertyChanged for each and disposes each old command.
                m_CommandDestroyer.Invoke(null);
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(defaultValue);
            }

            // Resets the native handle while it is still undisposed; Dispose disposes it later in
            // the innermost finally.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Adds and never replaces: registering the same setter twice makes disposal invoke it
        /// twice, and the second call does nothing.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Nested try/finally: the observer is disposed even if DisposeManaged throws, and
                // the handle even if the observer's disposal throws.
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
