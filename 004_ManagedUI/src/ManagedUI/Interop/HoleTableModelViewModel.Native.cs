namespace ManagedUI.Interop
{
    partial class HoleTableModelViewModel
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe HoleTableModelViewModel(IDraftingHoleTableManager* manager)
        {
            m_spNativeModel = new HoleTableModelWrapper(manager);
            m_spModelObserver = new HoleTableObserverWrapper(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
