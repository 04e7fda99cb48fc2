using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of a dialog view model that holds its host manager as a plain pointer: PropertyChanged,
    /// and the destroyers its property setters register. Disposal calls the command destroyers,
    /// then the property destroyers, each with null, so every owned command and value is released,
    /// then releases the observer of the manager's model.
    /// </summary>
    public class HostManagerViewModelBase<TManager> : INotifyPropertyChanged, IDisposable
        where TManager : unmanaged
    {
        private Action<ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private bool m_IsDisposed;

        private unsafe TManager* m_pNativeModel;

        private unsafe NativeLayouts.ManagedObserver* m_pModelObserver;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here until Dispose.
        /// </summary>
        protected unsafe HostManagerViewModelBase(TManager* manager, IObservableModel* model)
        {
            m_pNativeModel = manager;
            m_pModelObserver = Module1.ObserveModel(model, () => RaisePropertyChanged(string.Empty));
        }

        public unsafe TManager* RawNativeModel
        {
            get
            {
                return m_pNativeModel;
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

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        protected void RegisterPropertyDestroyer(Delegate setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing && !m_IsDisposed)
            {
                m_IsDisposed = true;
                Action<ICommand> commandDestroyer = m_CommandDestroyer;
                m_CommandDestroyer = null;
                if (commandDestroyer != null)
                {
                    commandDestroyer(null);
                }
                foreach (Delegate destroyer in m_PropertyDestroyers)
                {
                    destroyer.DynamicInvoke(new object[] { null });
                }
                Module1.DeleteObserver(m_pModelObserver);
                m_pModelObserver = null;
                m_pNativeModel = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
