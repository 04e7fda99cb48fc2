using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the circle-edge-point dialog view model: the host's manager, PropertyChanged, and
    /// the destroyers its property setters register. Disposal calls the command destroyers, then
    /// the property destroyers, each with null, so every owned command and value is released,
    /// then releases the manager and the observer of its model.
    /// </summary>
    public class CircleEdgePointViewModelBase : INotifyPropertyChanged, IDisposable
    {
        protected readonly global::NativeEdgePointHandle m_spNativeModel;

        private readonly global::ModelObserverHandle m_spModelObserverImpl;

        private Action<ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private bool m_IsDisposed;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe CircleEdgePointViewModelBase(IWireframeCircleEdgePointManager* manager)
        {
            m_spNativeModel = new global::NativeEdgePointHandle(manager);
            m_spModelObserverImpl = new global::ModelObserverHandle((OpaqueBlock035*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Valid until Dispose releases the manager's handle.
        /// </summary>
        public unsafe IWireframeCircleEdgePointManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetEdgePointManager();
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

        protected void RegisterResultDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterResultDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterResultDestroyer(Action<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.EditableGeometryTypeViewModel> setter)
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
