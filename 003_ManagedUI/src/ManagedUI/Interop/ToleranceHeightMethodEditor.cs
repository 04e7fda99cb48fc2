using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its tolerance height method: Value and IsEnabled as the
    /// view binds them, each change raised as PropertyChanged.
    /// </summary>
    public abstract class ToleranceHeightMethodEditor : INotifyPropertyChanged, IDisposable
    {
        private ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ToleranceHeightMethod m_Value;

        private bool m_IsEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ToleranceHeightMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                if (m_Value != value)
                {
                    m_Value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                return m_IsEnabled;
            }
            set
            {
                if (m_IsEnabled != value)
                {
                    m_IsEnabled = value;
                    RaisePropertyChanged("IsEnabled");
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
