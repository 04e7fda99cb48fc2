/*
 * Base for dialog view models over a primitive block manager: it adds OK, Apply, Cancel and Help
 * command slots to NativeBackedViewModel8 and passes the manager and disposal straight through to
 * it. The command properties are plain fields that derived classes or callers fill in.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
namespace ZENVEVEL.Interop {
	public class DialogViewModel21 : global::ManagedUI.Interop.NativeBackedViewModel8, System.IDisposable
	{
        /// <summary>
        /// Command slots with no notification and no teardown of their own; nothing in this class
        /// assigns them.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;

		protected unsafe DialogViewModel21(global::IPrimitiveBlockManager* manager)
			: base(manager)
		{
		}

		private void UninitializeComponent()
		{
		}

		private void InitializeComponent()
		{
		}

        /// <summary>
        /// The setter raises no PropertyChanged, so a command assigned after the view has bound is
        /// not picked up by that binding.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
            set {
                this.m_OKCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand ApplyCommand {
            get {
                return this.m_ApplyCommand;
            }
            set {
                this.m_ApplyCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
            set {
                this.m_CancelCommand = value;
            }
        }
        
        public System.Windows.Input.ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
            set {
                this.m_HelpCommand = value;
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
	}
}
