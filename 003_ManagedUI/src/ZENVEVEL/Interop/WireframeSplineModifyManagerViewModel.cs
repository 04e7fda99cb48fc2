/*
 * Two view models with no native link of their own. A dialog base holds four settable commands and
 * forwards disposal to ObservableModelBase, and a spline-modify view model adds two editable
 * endpoint flags and disposes them before the base teardown.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class DialogViewModelBase12 : ObservableModelBase, IDisposable
    {
        public DialogViewModelBase12()
        {
        }

        #region COMMAND_PROPERTY

        /// <summary>
        /// Plain auto-properties: setting one raises no PropertyChanged, and this class disposes
        /// none of the four.
        /// </summary>
        public ICommand OKCommand { get; set; }

        public ICommand ApplyCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand HelpCommand { get; set; }
        #endregion
        #region DESTRUCTOR

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches have nothing of their own to release and forward the flag to the base.
            if (disposing)
            {
                try
                {
                }
                finally
                {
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

    public class WireframeSplineModifyManagerViewModel : DialogViewModelBase12
    {
        #region MODEL_PROPERTY
        private EditableBoolViewModel m_Endpoint1 = null;

        public EditableBoolViewModel Endpoint1
        {
            get { return m_Endpoint1; }
            // Setting an endpoint raises no PropertyChanged and leaves the previous value
            // undisposed; only the value held when Dispose(true) runs is disposed here.
            set { m_Endpoint1 = value; }
        }
        private EditableBoolViewModel m_Endpoint2 = null;

        public EditableBoolViewModel Endpoint2
        {
            get { return m_Endpoint2; }
            set { m_Endpoint2 = value; }
        }
        #endregion
        #region DESTRUCTOR
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Null-conditional, so an endpoint that was never set stays null and is
                    // skipped; both are disposed before the base teardown in the finally block.
                    m_Endpoint1?.Dispose();
                    m_Endpoint2?.Dispose();

                    if (!m_IsDisposed)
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
