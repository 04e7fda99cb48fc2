/*
 * Adds OK, Apply, Cancel and Help command slots to the arc-endpoints base view model and otherwise
 * passes construction and disposal straight to it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class DialogViewModelBase4 : ArcEndpointsNativeViewModel, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        protected unsafe DialogViewModelBase4(global::IWireframeArcEndpointsManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Private, so it is not the OnDisposing that the base class runs during Dispose.
        /// </summary>
        private void OnDisposing()
        {
        }

        private void OnIsDisposed()
        {
        }

        /// <summary>
        /// Plain stored property: assigning a command raises no PropertyChanged and registers no
        /// destroyer, so disposal leaves these four fields as they are.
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
            // Forwards either disposing value unchanged; all cleanup happens in the base.
            base.Dispose(disposing);
        }
        #endregion
    }
}
