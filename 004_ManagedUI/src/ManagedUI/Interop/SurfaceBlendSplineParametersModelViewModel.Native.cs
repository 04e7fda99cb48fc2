namespace ManagedUI.Interop
{
    partial class SurfaceBlendSplineParametersModelViewModel
    {
        /// <summary>
        /// Holds the host's surface parameters for the life of the view model, with an observer of
        /// their model that reports its changes here.
        /// </summary>
        protected unsafe SurfaceBlendSplineParametersModelViewModel(ISurfaceBlendSplineParameters* value)
        {
            m_spNativeModel = new global::SurfaceBlendSplineParametersHandle(value);
            m_spModelObserver = new global::SurfaceBlendSplineParametersObserverHandle(global::Module1.ObserveModel(&value->Model, () => RaisePropertyChanged(string.Empty)));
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
