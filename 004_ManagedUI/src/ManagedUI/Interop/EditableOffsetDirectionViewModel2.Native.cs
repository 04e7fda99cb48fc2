namespace ManagedUI.Interop
{
    partial class EditableOffsetDirectionViewModel2
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void OnDispose()
        {
            m_PropertyDestroyer?.Invoke();
        }
    }
}
