/*
 * Adds a KeepOriginalSurface flag to the untrim dialog view model, with a destroy method for it.
 * Its Dispose override passes every disposing call down to UntrimDialogViewModel and on to
 * UntrimViewModelBase.
 */
using System;
using System.Resources;
using System.Runtime.ExceptionServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceUntrimManagerViewModel : UntrimDialogViewModel
    {
        private bool m_IsDisposed;

        private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalSurface;

        /// <summary>
        /// The field is cleared before the notification, so handlers read null. The previous value
        /// is disposed only after PropertyChanged returns.
        /// </summary>
        private void DestroyKeepOriginalSurfaceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel propertyValueTmp = m_KeepOriginalSurface;
            m_KeepOriginalSurface = null;
            RaisePropertyChanged("KeepOriginalSurface");
            ((IDisposable)propertyValueTmp)?.Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Returning here still runs the finally block, so a second Dispose(true) again
                    // reaches base.Dispose(true). m_IsDisposed only marks that a first call
                    // happened.
                    if (m_IsDisposed)
                    {
                        return;
                    }
                    else
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
