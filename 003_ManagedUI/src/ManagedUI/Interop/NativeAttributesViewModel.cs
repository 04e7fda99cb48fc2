/*
 * Keeps a native editable attributes object through a handle, attaches an observer to its model
 * that raises PropertyChanged with an empty name, and provides change and error notification for
 * views. Derived classes register setter delegates for their command properties. Dispose(true)
 * first runs Cleanup, which calls those delegates with null to clear and dispose the commands and
 * then resets the native handle. After Cleanup it disposes the observer and then the handle. No
 * errors are ever reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeAttributesViewModel: System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly NativeEditableAttributesHandle m_spNativeModel;

        private readonly NativeAttributesObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call appends one setter, and a single
        /// invocation with null clears every registered command.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Setters for non-command properties; Cleanup invokes each with one null argument. Nothing
        /// in this class adds to the list.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe NativeAttributesViewModel(global::ISurfaceFromSolidsManager.IEditableAttributesMethod* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeEditableAttributesHandle(value);
            // The lambda captures this view model. An empty property name tells bound views that
            // all properties may have changed, so one observer covers every property.
            m_spModelObserverImpl = new NativeAttributesObserverHandle((OpaqueBlock069*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void Cleanup()
        {
            if(m_CommandDestroyer != null)
            {
                // Clearing the field after the call keeps a second Cleanup from running the
                // command setters again.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // DynamicInvoke passes null as the single argument whatever the delegate's parameter
            // type is. The list is not cleared, so a repeated Cleanup invokes these setters again.
            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            // The handle is reset only after the commands and properties, whose delegates may
            // reach the native object, have been cleared.
            m_spNativeModel.reset();

            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls do not lose a
            // handler while combining.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, PropertyChangedEventArgs args)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot turn the invocation into a call on null.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(System.Object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::ISurfaceFromSolidsManager.IEditableAttributesMethod* RawNativeModel
        {
            get
            {
                global::ISurfaceFromSolidsManager.IEditableAttributesMethod* ret = m_spNativeModel.GetNativePointer();
                System.GC.KeepAlive(this);

                return ret;
            }
        }

        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer and then the handle are
                // disposed even when Cleanup or the observer's Dispose throws. The observer goes
                // first because it is attached to the native model's Model member. Dispose(false)
                // releases nothing here.
                try
                {
                    Cleanup();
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
