/*
 * Adds OK, Apply, Cancel and Help commands to the native-backed view model, passing the manager
 * pointer straight to the base constructor. Each command is a plain settable ICommand, and the
 * Dispose override forwards its flag to the base teardown unchanged.
 */
using System;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    #region <<-    DialogViewModel12 Class    ->>

    public class DialogViewModel12 : ObservableViewModel, IDisposable
    {
        protected unsafe DialogViewModel12(global::IWireframeChamferChainsManager* manager)
            : base(manager)
        {
        }

        #region <<-    Command Properties    ->>
        /// <summary>
        /// These setters neither raise PropertyChanged nor register a destroyer. A binding
        /// therefore sees only the command that is present when it reads, and base disposal leaves
        /// these fields set.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
            set { m_OKCommand = value; }
        }


        public System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            set { m_ApplyCommand = value; }
        }


        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            set { m_CancelCommand = value; }
        }


        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            set { m_HelpCommand = value; }
        }

        #endregion
        #region <<-    Command Data Members    ->>

        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        #endregion

        #region <<-    Destructor (NonDeterministic Cleanup)    ->>

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the same flag on, because this class has no extra state of its
            // own to release.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    #endregion
}
