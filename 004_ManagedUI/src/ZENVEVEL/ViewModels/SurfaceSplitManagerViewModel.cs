/*
 * Dialog view model for surface splitting. It owns one editable bool child, cleared and disposed
 * by its property destroyer, and it chains disposal to `DialogViewModel24`.
 */
using CNCSoftware.MVVM;
using ManagedUI;
using ManagedUI.Interop;
using System;
using System.Windows;
using System.Windows.Threading;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceSplitManagerViewModel : DialogViewModel24
    {

        #region Fields

        bool m_IsDisposed;
        /// <summary>
        /// Child view model owned by this dialog. It is disposed when its property destroyer runs.
        /// </summary>
        private EditableBoolViewModel m_UseCurrentAttributes; 


        #endregion

        #region Destructor & Dispose

        /// <summary>
        /// Nulls the field and raises the change before disposing, so bindings stop using the old
        /// child first.
        /// </summary>
        private void DestroyUseCurrentAttributesProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel toDispose = m_UseCurrentAttributes;
            m_UseCurrentAttributes = null;
            RaisePropertyChanged("UseCurrentAttributes");
            // Skips disposal when the field was already null.
            if (toDispose != null) ((IDisposable)toDispose).Dispose();
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
        {
            if (safe)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs in finally, so the base dispose happens on every `Dispose(true)`.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }


}
