/*
 * Adds OK, Apply, Cancel and Help command slots to the polar base view model and otherwise passes
 * construction and disposal straight to it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class PolarDialogViewModelBase : PolarNativeViewModelBase, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        protected unsafe PolarDialogViewModelBase(global::IWireframeArcPolarEndpointsManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Private, so the base class's Dispose runs its own OnDisposing, not this one.
        /// </summary>
        private void OnDisposing()
        {
        }

        private void OnIsDisposed()
        {
        }

        /// <summary>
        /// Plain stored property: no change notification and no destroyer registration, so disposal
        /// does not clear these four commands.
        /// </summary>
        public ICommand OKCommand
        {
            get => m_OKCommand;
            set => m_OKCommand = value;
        }

        public ICommand ApplyCommand
        {
            get => m_ApplyCommand;
            set => m_ApplyCommand = value;
        }

        public ICommand CancelCommand
        {
            get => m_CancelCommand;
            set => m_CancelCommand = value;
        }

        public ICommand HelpCommand
        {
            get => m_HelpCommand;
            set => m_HelpCommand = value;
        }

        #region IDisposable Support
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Passes both disposing values unchanged; the base does all of the cleanup.
            base.Dispose(disposing);
        }
        #endregion
    }
}
