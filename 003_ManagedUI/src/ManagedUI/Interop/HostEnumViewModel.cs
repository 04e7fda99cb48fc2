using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of an editor of one of the host's enum values: Value and IsEnabled as the view binds
    /// them, read and set on the host's value; a change the host makes is raised as
    /// PropertyChanged through an observer of the value until Dispose.
    /// </summary>
    public abstract class HostEnumViewModel<TEnum> : INotifyPropertyChanged, IDisposable
        where TEnum : struct, Enum
    {
        private unsafe IEditableEnum* m_pValue;

        private unsafe NativeLayouts.ManagedObserver* m_pObserver;

        /// <summary>
        /// The value and enabled state last raised, to tell which of them a host change touched.
        /// </summary>
        private int m_Value;

        private bool m_IsEnabled;

        protected unsafe HostEnumViewModel(IEditableEnum* value)
        {
            m_pValue = value;
            m_Value = value->GetValue();
            m_IsEnabled = value->GetIsEnabled();
            m_pObserver = Module1.ObserveModel(&value->Model, OnValueChanged);
        }

        private unsafe void OnValueChanged()
        {
            int value = m_pValue->GetValue();
            if (m_Value != value)
            {
                m_Value = value;
                RaisePropertyChanged("Value");
            }
            bool isEnabled = m_pValue->GetIsEnabled();
            if (m_IsEnabled != isEnabled)
            {
                m_IsEnabled = isEnabled;
                RaisePropertyChanged("IsEnabled");
            }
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

        public virtual unsafe TEnum Value
        {
            get
            {
                return (TEnum)Enum.ToObject(typeof(TEnum), m_pValue->GetValue());
            }
            set
            {
                m_pValue->SetValue(Convert.ToInt32(value));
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
