namespace ManagedUI.Interop
{
    partial class LettersNativeViewModelBase
    {
        /// <summary>
        /// Runs once, on the first Dispose: calls the property destroyers the letters dialog
        /// registered.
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
