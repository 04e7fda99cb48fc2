/*
 * Extends the line-normal-chain view model with the dialog's OK, Apply, Cancel and Help commands,
 * and passes the native manager straight to the base constructor. The commands are plain fields
 * behind public setters. Assigning one raises no PropertyChanged and registers no destroyer, so
 * the base release neither clears nor disposes them. Dispose runs an empty hook and then the base
 * disposal.
 */
namespace ZENVEVEL.Interop
{
    public class WireframeDialogViewModel : ManagedUI.Interop.LineNormalChainNativeViewModel, System.IDisposable
    {
        /// <summary>
        /// The base takes hold of the manager and starts observing its model before this body runs.
        /// </summary>
        protected unsafe WireframeDialogViewModel(global::IWireframeLineNormalChainManager* manager)
            : base(manager)
        {
        }

        private System.Windows.Input.ICommand m_OKCommand;

        /// <summary>
        /// Bindings read the value present when they bind, and later assignments do not notify
        /// them.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }

            set
            {
                this.m_OKCommand = value;
            }
        }
        private System.Windows.Input.ICommand m_ApplyCommand;

        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }

            set
            {
                this.m_ApplyCommand = value;
            }
        }
        private System.Windows.Input.ICommand m_CancelCommand;

        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }

            set
            {
                this.m_CancelCommand = value;
            }
        }
        private System.Windows.Input.ICommand m_HelpCommand;

        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }

            set
            {
                this.m_HelpCommand = value;
            }
        }

        private void OnDisposing()
        {
        }

        private void OnFinalizing()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // OnDisposing runs first, then base.Dispose(true) in a finally, so the native release
            // happens even if the hook throws.
            if (disposing)
            {
                try
                {
                    this.OnDisposing();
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
