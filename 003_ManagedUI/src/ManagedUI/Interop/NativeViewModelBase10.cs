/*
 * Wraps a host push-pull method so it can be data-bound. The constructor puts the method in a
 * handle and attaches an observer to its model, and each change the observer reports raises
 * PropertyChanged for all properties. Derived classes register destroyers from their property
 * setters. On teardown these are called with null, so owned commands and values are released
 * before the native pointer is cleared. Dispose(true) then frees the observer and the handle, in
 * nested finally blocks so both run even if an earlier step throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase10
        : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::NativePushPullHandle m_spNativeModel;
        readonly global::NativePushPullObserverHandle m_spModelObserverImpl;
        bool m_IsDisposed;
        Action<ICommand> m_CommandDestroyer;
        readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of the value's
        /// model that reports its changes here.
        /// </summary>
        protected unsafe NativeViewModelBase10(global::IPrimitiveBlockManager.IEditablePushPullMethod* value) {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativePushPullHandle(value);
            m_spModelObserverImpl = new global::NativePushPullObserverHandle((OpaqueBlock028*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        void ReleaseNativeModel() {
            // Every registered command setter runs once with null, and the combined delegate is
            // then dropped, so a second call skips this step.
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null) {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // The list is typed as Delegate, so each entry is invoked late-bound with a single
            // null argument.
            foreach (var propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Clears only the pointer in the handle's block; the host object stays the host's, and
            // Dispose frees the block itself afterwards.
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
            var handler = PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IPrimitiveBlockManager.IEditablePushPullMethod* RawNativeModel {
            get {
                return m_spNativeModel.@get();
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(bool disposing) {
            // Only the explicit Dispose path does any work; with disposing false nothing is
            // released.
            if (disposing) {
                try {
                    ReleaseNativeModel();
                } finally {
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

            public virtual System.Collections.IEnumerable GetErrors(string propertyName)
            {
                // No errors are recorded on this view model: HasErrors is always false.
                return System.Array.Empty<object>();
            }
    }
}
