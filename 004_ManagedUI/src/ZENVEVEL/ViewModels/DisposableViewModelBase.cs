using System;
using System.ComponentModel;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Base of the dialog view models that hold no native manager of their own: PropertyChanged
    /// for their properties, and the dispose pattern their property destroyers run in.
    /// </summary>
    public class DisposableViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Set by a property destroyer while it clears its property during disposal.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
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
