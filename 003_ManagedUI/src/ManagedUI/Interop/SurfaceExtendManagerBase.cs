/*
 * Base view model for the surface extend manager. It wraps the native ISurfaceExtendManager handle
 * and an observer registration. Typed Register*Destroyer methods collect setters that subclasses
 * register for their editable properties. On Dispose(true) each registered setter is called with
 * null, the native handle is reset, and the observer and then the handle are disposed. HasErrors
 * is always false.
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
    public partial class SurfaceExtendManagerBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private event PropertyChangedEventHandler m_PropertyChanged;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Instance lock on add and remove keeps concurrent combines and removes from losing a
            // handler.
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
            // A local snapshot prevents a null dereference if the last handler unsubscribes after
            // the check.
            PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // PropertyChangedEventArgs carries the name; an empty string signals that all
            // properties changed.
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
            // Snapshot taken for the same reason as in raise_PropertyChanged.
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
        /// Owns the native manager pointer; reset in DisposeManagedResources, then disposed in
        /// Dispose(bool).
        /// </summary>
        protected readonly SurfaceExtendManagerHandle m_spNativeModel;
        public unsafe ISurfaceExtendManager* RawNativeModel
        {
            get
            {
                // This handle's accessor is get() rather than GetNative().
                ISurfaceExtendManager* returnValue = m_spNativeModel.get();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Owns the observer registration; it is disposed before m_spNativeModel.
        /// </summary>
        private readonly SurfaceExtendObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combined into one multicast delegate that runs once, with null, during disposal.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Ordered list of destroyers; each non-null assignment in a subclass setter adds one
        /// entry, so the list can hold repeats.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
        /// <summary>
        /// Typed entry points keep each setter's parameter type correct, and the list stores them
        /// all as Delegate. Example: assigning ExtendByDistance twice adds two entries. On disposal
        /// the first call with null disposes the value; the second finds the field already null and
        /// does nothing.
        /// </summary>
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterPlaneSelectorDestroyer(Action<MCCoreBase.Interop.Planes.PlaneSelectionViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        private void DisposeManagedResources()
        {
            // Invoking with null clears every registered command property; the field is then
            // nulled so the setters run only once.
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // The list must not change during this loop, or List enumeration throws. Subclass
            // setters register only for non-null values, so calling them with null adds no
            // entries.
            foreach (Delegate del in m_PropertyDestroyers)
            {
                object[] parameters = new object[1];
                // A single null argument matches every registered Action<T> signature.
                parameters[0] = null;
                del.DynamicInvoke(parameters);
            }
            // Resets the native handle after the properties have been cleared and before the
            // handles are disposed below.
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
                // The try/finally chain still disposes the observer and then the native handle if
                // clearing the properties throws.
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
