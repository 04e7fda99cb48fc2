/*
 * Wraps a native editable-geometry handle as a bindable view model that raises property-change and
 * error-change notifications and exposes the raw geometry pointer. Subclasses register setter
 * delegates for their commands. Dispose(true) first calls those setters, and every delegate in
 * m_PropertyDestroyers, with null, so each drops and disposes what it holds. It then resets the
 * native model, disposes the observer handle and finally disposes the native handle. No validation
 * errors are tracked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeDataViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Same disposal scheme as BlendTwoSurfacesNativeViewModel, but wrapping an editable geometry handle
        /// rather than the manager.
        /// </summary>
        protected readonly NativeModelHandle m_spNativeModel;
        private readonly ModelObserverHandle3 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate that gathers every command setter passed to RegisterCommandDestroyer;
        /// one call with null runs them all in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public virtual bool HasErrors { get; }

        public unsafe global::ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* RawNativeModel
        {
            get { return m_spNativeModel.GetEditableGeometry(); }
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the event to a local before the null test means a handler removed on another
            // thread between the test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Each registered setter receives null, so a command property releases and
                // disposes its current command; the field is then cleared so a later release
                // invokes nothing.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // DynamicInvoke is needed because the list can hold delegates of differing parameter
            // types; each is given a single null argument.
            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            m_spNativeModel.reset();

            if (!m_IsDisposed)
                m_IsDisposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested finally blocks make sure the observer and the native handle are still
                // disposed if an earlier step throws; with disposing false nothing is released
                // here.
                try
                {
                    ReleaseResources();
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
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
