/*
 * View model for a single native font reference. It adds only a disposed flag and relies on
 * NativeModelViewModelBase6 for events, the native pointer and the release.
 */
namespace ZENVEVEL.ViewModels {
    using ManagedUI;
    using ManagedUI.Interop;
    using System.Security;
    using System.Windows;
    using System.Windows.Controls;

    public class FontReferenceViewModel : ManagedUI.Interop.NativeModelViewModelBase6 {
        private bool m_IsDisposed;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    // Runs on every explicit dispose, even when m_IsDisposed is already true.
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
