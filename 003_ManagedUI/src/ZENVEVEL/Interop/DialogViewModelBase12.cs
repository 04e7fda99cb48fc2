/*
 * Adds four command slots to SplineModifyNativeViewModel and overrides Dispose so that the flag it
 * receives is forwarded to the base unchanged.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Supplies the standard OK, Apply, Cancel and Help command slots; these plain auto-properties
    /// are not disposed or notified on change.
    /// </summary>
    public class DialogViewModelBase12 : SplineModifyNativeViewModel, IDisposable
    {
        /// <summary>
        /// Does no work of its own; only the parameterless base constructor runs.
        /// </summary>
        public DialogViewModelBase12()
        {
        }

        #region COMMAND_PROPERTY

        /// <summary>
        /// Replacing a command only overwrites the reference; the old command is neither disposed
        /// nor announced.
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
            // Each branch passes the same constant value as disposing, so base.Dispose(disposing)
            // does the same. The base call sits in a finally block, which runs even if its try
            // block throws.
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
}
