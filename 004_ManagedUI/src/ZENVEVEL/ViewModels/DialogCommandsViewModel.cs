/*
 * Exposes four ICommand properties, for OK, Apply, Cancel and Help, on top of a
 * NativeViewModelBase7 base. Each property has a destroyer that clears its field, announces the
 * change and disposes the old command. Disposing with true runs this class's OnDestroy and then
 * the base, which runs its own cleanup and releases the model observer before the native model
 * handle. On the finalizer path the call ends in the base, which does no cleanup when passed
 * false.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

namespace ZENVEVEL.ViewModels
{
    public partial class DialogCommandsViewModel
      : ManagedUI.Interop.NativeViewModelBase7
    {
        #region Generated Implementation
        
        private System.Boolean m_IsDisposed = false;
        /// <summary>
        /// The private flag lets the body run only once. The base's Dispose calls its own
        /// OnDestroy, not this one.
        /// </summary>
        private void OnDestroy()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
        }
        
        #region OKCommand Property
        
        private System.Windows.Input.ICommand m_OKCommand;
        [System.ComponentModel.DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            // Returns the field as it stands, which is null once DestroyOKCommandProperty has run.
            get
            {
                return m_OKCommand;
            }
        }
        
        /// <summary>
        /// The order matters. The field is nulled first, so PropertyChanged listeners that read
        /// OKCommand again get null. Only then is the old command disposed, and only if it
        /// implements IDisposable. RaisePropertyChanged does nothing when there are no subscribers.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Sets the protected NativeViewModelBase7 flag that marks a property destroyer as
            // running.
            m_InPropertyDestroyer = true;
            var oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        #region ApplyCommand Property
        
        private System.Windows.Input.ICommand m_ApplyCommand;
        [System.ComponentModel.DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }
        
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        #region CancelCommand Property
        
        private System.Windows.Input.ICommand m_CancelCommand;
        [System.ComponentModel.DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        #region HelpCommand Property
        
        private System.Windows.Input.ICommand m_HelpCommand;
        [System.ComponentModel.DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        
        // Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            // OnDestroy sits inside the try, so base.Dispose(true) still releases the observer and
            // native model handles if it throws.
            if (disposing)
            {
                try
                {
                    OnDestroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the base skips all cleanup because it is passed false.
                base.Dispose(false);
            }
        }
        #endregion
    }
}
