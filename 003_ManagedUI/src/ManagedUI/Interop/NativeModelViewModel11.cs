/*
 * A view model base over a host hatch pattern reference, using the same lifetime scheme as the
 * other native-backed view models. It holds a handle to the reference pointer and an observer of
 * its model. It also holds command and property setters that are called with null at teardown.
 * Dispose clears those setters and resets the handle, then disposes the observer and finally the
 * handle. No errors are recorded.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class HatchPatternReferenceNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::NativeHatchPatternHandle m_spNativeModel;
        private readonly global::NativeHatchPatternObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void DestroyProperties()
        {
            // Called with null, then cleared, so a repeated teardown does not call the command
            // setters again.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                // Each setter receives null through DynamicInvoke, whatever its parameter type.
                destroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public global::IHatchPatternReference* RawNativeModel
        {
            get
            {
                // Reads the pointer stored at the start of the handle's storage on each call.
                return m_spNativeModel.GetNativeModel();
            }
        }

        /// <summary>
        /// Order: setters cleared and handle reset, then observer disposed, then handle disposed.
        /// The finally blocks keep the last two running if an earlier step throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyProperties();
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

        /// <summary>
        /// Raises ErrorsChanged on request, while GetErrors still reports nothing for any property.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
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
