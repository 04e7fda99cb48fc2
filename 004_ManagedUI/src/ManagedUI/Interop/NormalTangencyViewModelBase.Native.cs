namespace ManagedUI.Interop
{
    partial class NormalTangencyViewModelBase
    {
        /// <summary>
        /// Holds the host's normal tangency value for the life of the view model, with an observer
        /// of its model that reports its changes here.
        /// </summary>
        protected unsafe NormalTangencyViewModelBase(global::ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
        {
            m_spNativeModel = new global::EditableTangencyHandle(value);
            m_spModelObserver = new global::NativeTangencyHandle(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void ReleaseResources()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
