namespace ManagedUI.Interop
{
    partial class TwoSurfacesViewModelBase
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe TwoSurfacesViewModelBase(ISurfaceBlendTwoSurfacesManager* manager)
        {
            m_spNativeModel = new global::TwoSurfacesModelHandle(manager);
            m_spModelObserver = new global::TwoSurfacesObserverHandle(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DisposeManagedState()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
