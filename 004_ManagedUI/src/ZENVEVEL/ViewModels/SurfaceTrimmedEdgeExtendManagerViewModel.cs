/*
 * Adds a Distance value to the trimmed-edge-extend dialog view model, with a method that tears it
 * down. Dispose forwards to TrimmedEdgeExtendDialogViewModel, and the chain ends in the base class
 * disposing properties, then the observer, then the native model.
 */
using System;
using System.Resources;
using System.Runtime.ExceptionServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceTrimmedEdgeExtendManagerViewModel : TrimmedEdgeExtendDialogViewModel
    {
        private bool m_IsDisposed;

        private global::ManagedUI.Interop.EditableDoubleViewModel m_Distance;

        /// <summary>
        /// Clears m_Distance before raising PropertyChanged so handlers read null, then disposes
        /// the old value. When the field was already null, the cast yields null and the ?. call is
        /// skipped.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel propertyValueTmp = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            ((IDisposable)propertyValueTmp)?.Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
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
