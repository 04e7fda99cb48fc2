/*
 * Wraps a native sync-method handle as a bindable view model with property-change and data-error
 * notification and disposal. Event accessors are serialized, and the raise methods call a snapshot
 * of the handler. Derived editors register clearing setters for their commands. On teardown,
 * ReleaseResources calls each one with null, then calls the property destroyers, and then resets
 * the native handle. Dispose(true) then disposes the observer and the handle in nested finally
 * blocks, so each step runs even if an earlier one throws.
 */
using static ISurfaceRuledLoftedManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NativeLayouts;

namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SyncMethodNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly SyncMethodHandle m_spNativeModel;
        private readonly SyncMethodObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// This is a multicast of command setters; invoking it once with null clears every
        /// registered command.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry is called through DynamicInvoke with a single null argument, so it must
        /// accept exactly one parameter.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseResources() {
            if (m_CommandDestroyer != null) {
                // The setters take the null path, so they do not register again, and each disposes
                // the command it held.
                m_CommandDestroyer(null);
                // Clearing the field stops a second ReleaseResources call from running the setters
                // again.
                m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            // The native model is reset only after the commands and properties have been cleared.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
                m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            // The local copy means an unsubscribe between the check and the call cannot leave a
            // null handler to invoke.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// KeepAlive holds this object until the pointer has been read, so a finalizer cannot
        /// release the handle during the read. The pointer itself stays meaningful only until the
        /// handle is reset.
        /// </summary>
        public unsafe IEditableSyncMethod* RawNativeModel {
            get {
                IEditableSyncMethod* result = m_spNativeModel.GetSyncMethod();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Delegate.Combine accepts a null first operand, so the first registration simply becomes
        /// the delegate.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false nothing is released here.
            if (disposing)
                try {
                    ReleaseResources();
                } finally {
                    try {
                        ((IDisposable) m_spModelObserverImpl).Dispose();
                    } finally {
                        try {
                            ((IDisposable) m_spNativeModel).Dispose();
                        } finally {
                        }
                    }
                }
        }

        public void Dispose() {
            Dispose(true);
            // Finalization is suppressed because Dispose(true) has already released everything.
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
