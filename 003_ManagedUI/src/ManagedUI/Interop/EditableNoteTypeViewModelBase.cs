/*
 * A base view model over one host editable note type value, following the same lifetime scheme as
 * DraftingNoteViewModelBase but for this smaller model. The constructor wraps the value pointer in
 * a NativeEditableNoteTypeHandle. It subscribes to the value's model, so each change there raises
 * PropertyChanged for Value alone. Derived classes register command setters. Dispose calls them
 * with null and resets the handle, then disposes the observer and then the handle. Error reporting
 * stays empty.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Data;
    using global::System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class EditableNoteTypeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::NativeEditableNoteTypeHandle m_spNativeModel;
        private readonly global::NativeEditableNoteTypeObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// This class has no method that adds to this list, and derived classes cannot reach it, so
        /// only the command destroyers do work at teardown.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected EditableNoteTypeViewModelBase(global::IDraftingNoteManager.IEditableNoteType* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeEditableNoteTypeHandle(value);
            // Raises for "Value" only. That matches the property AssignableNoteTypeViewModel reads
            // straight from the host.
            m_spModelObserverImpl = new global::NativeEditableNoteTypeObserver((OpaqueBlock006*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void DestroyProperties()
        {
            // Each registered command setter gets null in turn. The field is then cleared so a
            // repeated teardown does not null the commands twice.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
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

        /// <summary>
        /// Get-only auto-property with no initializer, so it is false unless a derived class
        /// overrides it.
        /// </summary>
        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public global::IDraftingNoteManager.IEditableNoteType* RawNativeModel
        {
            get
            {
                // Dereferences the handle's storage afresh on each call.
                return m_spNativeModel.GetEditableNoteType();
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// The finally blocks still dispose the observer and then the handle if an earlier step
        /// throws; nothing is done when disposing is false.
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
