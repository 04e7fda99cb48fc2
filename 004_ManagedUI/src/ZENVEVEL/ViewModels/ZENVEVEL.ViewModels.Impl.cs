/*
 * Supplies a dialog view model on top of the native view model base, exposing OK, Apply, Cancel
 * and Help commands as read-only properties. Each command has a private destroyer that clears its
 * field, raises PropertyChanged for it and then disposes the old command if it is disposable.
 * Dispose(true) marks this layer disposed and then hands off to the base, which runs OnDisposing
 * and releases the native observer and model handles.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Concrete dialog layer that tracks its disposal in its own private flag, separate from the
    /// base's flag.
    /// </summary>
    public class DialogViewModel7 : global::ManagedUI.Interop.NativeViewModelBase5, global::System.IDisposable
    {
        #region private fields

        /// <summary>
        /// Set in Dispose(true) before the base teardown; independent of the same-named field in
        /// the base.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Backing field for OKCommand; within this class, only its destroyer writes it.
        /// </summary>
        private global::System.Windows.Input.ICommand m_OKCommand;

        private global::System.Windows.Input.ICommand m_ApplyCommand;

        private global::System.Windows.Input.ICommand m_CancelCommand;

        private global::System.Windows.Input.ICommand m_HelpCommand;

        #endregion

        #region OKCommand
        
        /// <summary>
        /// The OKCommand-property.
        /// </summary>
        [global::System.ComponentModel.DisplayName("OKCommand")]
        
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                // Returns null once DestroyOKCommandProperty has run.
                return m_OKCommand;
            }
        }
        

        /// <summary>
        /// Destroys the OKCommand-property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // The flag is raised before the field is cleared, as in the other destroyers.
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_OKCommand;
            m_OKCommand = null;

            // Sent after the field is null, so handlers that read OKCommand in response see null
            // while the old command is not yet disposed.
            RaisePropertyChanged("OKCommand");

            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              // Disposed last, and only when the command implements IDisposable.
              disposableValue.Dispose();
            }
        }

        #endregion

        #region ApplyCommand
        
        /// <summary>
        /// The ApplyCommand-property.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ApplyCommand")]
        
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }
        

        /// <summary>
        /// Destroys the ApplyCommand-property.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_ApplyCommand;
            // Apply follows the same clear, notify, dispose order as OK.
            m_ApplyCommand = null;

            RaisePropertyChanged("ApplyCommand");

            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              disposableValue.Dispose();
            }
        }

        #endregion

        #region CancelCommand
        
        /// <summary>
        /// The CancelCommand-property.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CancelCommand")]
        
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        

        /// <summary>
        /// Destroys the CancelCommand-property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_CancelCommand;
            // Clearing before RaisePropertyChanged means Cancel's listeners see the new null
            // value.
            m_CancelCommand = null;

            // The name passed here must match the property name exactly for listeners filtering on
            // CancelCommand to react.
            RaisePropertyChanged("CancelCommand");

            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              disposableValue.Dispose();
            }
        }

        #endregion

        #region HelpCommand
        
        /// <summary>
        /// The HelpCommand-property.
        /// </summary>
        [global::System.ComponentModel.DisplayName("HelpCommand")]
        
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        

        /// <summary>
        /// Destroys the HelpCommand-property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;

            // Same ordering for Help: the field is null before the notification, and the old
            // command is disposed after it.
            RaisePropertyChanged("HelpCommand");

            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              disposableValue.Dispose();
            }
        }

        #endregion

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting the flag inside try means base.Dispose(true) in the finally still
                    // runs if this step throws.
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
                    // False is forwarded unchanged, and the base releases nothing on that path.
                    base.Dispose(false);
                }
            }
        }
        
    }
}
