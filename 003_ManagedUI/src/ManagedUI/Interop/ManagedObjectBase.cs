using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the small-arcs dialog's editor of its selection method: Value and IsEnabled as the
    /// view binds them, read and set on the host's enum value; a change the host makes is raised
    /// as PropertyChanged through an observer of the value until Dispose.
    /// </summary>
    public abstract class ManagedObjectBase : INotifyPropertyChanged, IDisposable
    {
        private unsafe IEditableEnum* m_pValue;

        private unsafe NativeLayouts.ManagedObserver* m_pObserver;

        protected unsafe ManagedObjectBase(IEditableEnum* value)
        {
            m_pValue = value;
            m_pObserver = Module1.NewObserver(&value->Model, this, &OnModelChanged);
        }

        /// <summary>
        /// The host's value changed: its value or its enabled state, which the view reads again.
        /// </summary>
        private static unsafe void OnModelChanged(IModelObserver* observer, IObservableModel* model)
        {
            ManagedObjectBase owner = (ManagedObjectBase)Module1.ReadObserverOwner(observer);
            owner.RaisePropertyChanged("Value");
            owner.RaisePropertyChanged("IsEnabled");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual unsafe ZENVEVEL.Interop.WireframePointSmallArcsManagerViewModel.SelectionMethod Value
        {
            get
            {
                return (ZENVEVEL.Interop.WireframePointSmallArcsManagerViewModel.SelectionMethod)m_pValue->GetValue();
            }
            set
            {
                m_pValue->SetValue((int)value);
            }
        }

        public unsafe bool IsEnabled
        {
            get
            {
                return m_pValue->GetIsEnabled();
            }
            set
            {
                m_pValue->SetIsEnabled(value);
            }
        }

        /// <summary>
        /// Detaches and frees the observer; the host's value itself belongs to its manager.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                Module1.DeleteObserver(m_pObserver);
                m_pObserver = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
