/*
 * Base view model over a native chamfer entities manager, giving data binding clients change and
 * error notification. The constructor wraps the manager pointer in a handle and registers a model
 * observer whose callback raises PropertyChanged for all properties. Derived property setters
 * record teardown delegates through the Register methods. Dispose calls those delegates with null
 * and resets the manager handle. It then disposes the observer handle and the manager handle, in
 * that order.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ChamferEntitiesNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        public unsafe global::IWireframeChamferEntitiesManager* RawNativeModel
        {
            get
            {
                // The pointer is read through the handle on every call and is not cached.
                // KeepAlive keeps this object, and so its handle, reachable until the read is
                // done.
                global::IWireframeChamferEntitiesManager* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe ChamferEntitiesNativeViewModel(global::IWireframeChamferEntitiesManager* manager)
        {
            // The list is created before any derived constructor body runs, because derived
            // property setters add to it as soon as they are first assigned.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::ChamferEntitiesManagerHandle(manager);
            // An empty property name tells binding clients that every property may have changed.
            // The pointer returned by Module1.ObserveModel is cast to the block type the observer
            // handle expects.
            m_spModelObserverImpl = new global::ChamferEntitiesObserverHandle((OpaqueBlock104*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        #region INotifyPropChanged impl
        public virtual event PropertyChangedEventHandler PropertyChanged;
        [SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // With no subscribers the event field is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(sender, args) ;
        }

        /// <summary>
        /// This method is virtual so a subclass can chain extra notifications off one property
        /// name. Setters and the observer callback all route through here.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region INotifyDataErrorInfo
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        [SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            if (ErrorsChanged != null)
                ErrorsChanged(sender, args) ;
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Private data members
        protected readonly global::ChamferEntitiesManagerHandle m_spNativeModel;
        private readonly global::ChamferEntitiesObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        #endregion

        #region Observers setters
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            // Each non-null assignment in a derived setter adds another entry, so one property can
            // appear several times, and every entry is invoked at teardown.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Commands are combined into one multicast delegate. Invoking it once with null clears
            // every command property in registration order.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
        #endregion

        #region Dispose
        private void DestroyViewModel()
        {
            // Commands are cleared first, then editable properties, and only then is the manager
            // handle reset. Each old value is therefore disposed while the manager is still set.
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // DynamicInvoke is needed because the list mixes Action types. With two Distance
            // entries, the first disposes the current value and the second finds the property
            // already null, so the setter's reference check makes it a no-op.
            foreach (var destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            this.m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks dispose the observer and manager handles even if
                // teardown or the observer disposal throws. With disposing false, nothing is
                // released here.
                try
                {
                    this.DestroyViewModel() ;
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose() ;
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose() ;
                    }
                }
            }
        }

        public void Dispose()
        {
            // Dispose(true) is virtual, so the most derived override runs first and chains down to
            // this class.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;
        #endregion

        public virtual bool HasErrors
        {
            get
            {
                // This base records no validation errors; a subclass can override HasErrors and
                // GetErrors together.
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
