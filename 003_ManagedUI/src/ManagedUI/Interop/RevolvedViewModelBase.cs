using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the surface revolved dialog view model: the host's manager, PropertyChanged, and
    /// the destroyers its property setters register. Disposal calls the command destroyers, then
    /// the property destroyers, each with null, so every owned command and value is released,
    /// then releases the observer of the manager's model and the manager's handle.
    /// </summary>
    public class RevolvedViewModelBase : INotifyPropertyChanged, IDisposable
    {
        protected readonly global::NativeRevolvedModelHandle m_spNativeModel;

        private readonly global::NativeRevolvedObserver m_spModelObserverImpl;

        private Action<ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private bool m_IsDisposed;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe RevolvedViewModelBase(ISurfaceRevolvedManager* manager)
        {
            m_spNativeModel = new global::NativeRevolvedModelHandle(manager);
            m_spModelObserverImpl = new global::NativeRevolvedObserver(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        public unsafe ISurfaceRevolvedManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetRevolvedManager();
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

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterGeometryTypePropertyDestroyer(Action<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected virtual void Dispose(bool disposing)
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
                m_spNativeModel.reset();
                m_spModelObserverImpl.Dispose();
                m_spNativeModel.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
