internal partial class Module1
{
    internal static unsafe void axam(void* observer)
    {
        DetachNativeObserver(observer);
    }
}

namespace ZENVEVEL.ViewModels
{
    partial class CommandDialogViewModel2
    {
        /// <summary>
        /// The destructor of this class: it records, once, that it has been disposed.
        /// </summary>
        private void pvt_do_Dispose()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel4
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void pvt_do_Dispose()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
