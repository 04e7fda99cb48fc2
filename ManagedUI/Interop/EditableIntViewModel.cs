using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// View model of one host editable int (IEditableInt). Value and IsEnabled are read and written through
    /// the host's value; a change the host makes is raised as PropertyChanged through an observer
    /// attached to the value's model until Dispose.
    /// </summary>
    public class EditableIntViewModel : INotifyPropertyChanged, IDisposable
    {
        private unsafe IEditableInt* m_pValue;

        private unsafe NativeLayouts.ManagedObserver* m_pObserver;

        /// <summary>
        /// The value and enabled state last raised, to tell which of them a host change touched.
        /// </summary>
        private int m_LastValue;

        private bool m_LastIsEnabled;

        public unsafe EditableIntViewModel(IEditableInt* value)
        {
            m_pValue = value;
            m_LastValue = value->GetValue();
            m_LastIsEnabled = value->GetIsEnabled();
            m_pObserver = Module1.ObserveModel(&value->Model, () => OnValueChanged());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [Category("EditableValue")]
        public unsafe int Value
        {
            get
            {
                return m_pValue->GetValue();
            }
            set
            {
                m_pValue->SetValue(value);
            }
        }

        [Category("EditableValue")]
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

        private unsafe void OnValueChanged()
        {
            int value = m_pValue->GetValue();
            if (value != m_LastValue)
            {
                m_LastValue = value;
                RaisePropertyChanged("Value");
            }
            bool isEnabled = m_pValue->GetIsEnabled();
            if (isEnabled != m_LastIsEnabled)
            {
                m_LastIsEnabled = isEnabled;
                RaisePropertyChanged("IsEnabled");
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Detaches and frees the observer; the host's value itself belongs to its manager.
        /// </summary>
        public unsafe void Dispose()
        {
            if (m_pObserver != null)
            {
                Module1.DeleteObserver(m_pObserver);
                m_pObserver = null;
                m_pValue = null;
            }
        }
    }
}
