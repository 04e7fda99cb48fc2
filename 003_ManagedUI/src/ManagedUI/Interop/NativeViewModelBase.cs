/*
 * Bindable view-model base over a native blend-two-surfaces manager handle that exposes the
 * manager pointer and raises property-change and error-change notifications. Derived classes
 * register typed setters for commands, boolean editors and geometry editors. On Dispose(true) each
 * setter is called with null, so its property drops and disposes its value. The native model is
 * then reset, and the observer and manager handles are disposed in that order. HasErrors is fixed
 * at false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BlendTwoSurfacesNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativeManagerHandle m_spNativeModel;
        private readonly ViewModelObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of different delegate types, which is why release calls them through
        /// DynamicInvoke; ReleaseResources does not clear it, so every registered entry runs on
        /// each release.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public unsafe global::ISurfaceBlendTwoSurfacesManager* RawNativeModel
        {
            get { return m_spNativeModel.GetManagerPointer(); }
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy guards against the last subscriber detaching between the null check
            // and the invocation.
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

        /// <summary>
        /// Both register overloads add to this one list, so boolean and geometry editors are
        /// released together in the order they were registered.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterGeometryDestroyer(Action<ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Uses +=, so registrations accumulate; a property assigned a non-null command several
        /// times adds its setter several times.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Passing null drives each command property back to null, which disposes the
                // previous command when it implements IDisposable.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            m_spNativeModel.reset();

            if (!m_IsDisposed)
                m_IsDisposed = true;
        }

        /// <summary>
        /// With disposing false no managed cleanup runs; when it is true, the try/finally chain
        /// still disposes the observer and manager handles if ReleaseResources throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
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
