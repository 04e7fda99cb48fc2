/*
 * A dialog view model that exposes OK, Apply, Cancel and Help commands on top of
 * NativeModelViewModel8. Each command has a Destroy method that clears it, notifies listeners and
 * disposes it. Each Destroy method sets the inherited m_InPropertyDestroyer flag and uses the
 * inherited RaisePropertyChanged. Dispose(true) marks this class disposed and then always hands
 * over to the base Dispose, which releases the native handles.
 */
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// NativeModelViewModel8 already implements IDisposable, so its public Dispose calls the
    /// virtual Dispose(true) and reaches this class's override first.
    /// </summary>
    public class DialogCommandsViewModel2 : global::ManagedUI.Interop.NativeModelViewModel8, global::System.IDisposable
    {
        /// <summary>
        /// Private to this class and separate from the field of the same name in
        /// NativeModelViewModel8; setting it does not mark the base as disposed.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Each command field is exposed through a get-only property, so outside code cannot
        /// replace a command; the matching Destroy method nulls it.
        /// </summary>
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_ApplyCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;
        
        [global::System.ComponentModel.DisplayName(displayName:"OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_OKCommand;
            }
        }
        
        /// <summary>
        /// Order matters: the field is nulled, then PropertyChanged is raised with "OKCommand", and
        /// only then is the old command disposed. A listener re-reading OKCommand during the event
        /// sees null.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_OKCommand;
            m_OKCommand = (global::System.Windows.Input.ICommand)null;
            this.RaisePropertyChanged(propertyName:"OKCommand");
            // A null field or a command that is not IDisposable gives null here, and disposal is
            // skipped.
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Holds the instance reachable until the destroy sequence has finished.
            global::System.GC.KeepAlive(obj:this);
        }
        
        [global::System.ComponentModel.DisplayName(displayName:"ApplyCommand")]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_ApplyCommand;
            }
        }
        
        /// <summary>
        /// Follows the same null, notify, dispose order as DestroyOKCommandProperty, but for
        /// ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_ApplyCommand;
            m_ApplyCommand = (global::System.Windows.Input.ICommand)null;
            this.RaisePropertyChanged(propertyName:"ApplyCommand");
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        [global::System.ComponentModel.DisplayName(displayName:"CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_CancelCommand;
            }
        }
        
        /// <summary>
        /// Also sets m_InPropertyDestroyer to true, and nothing here sets it back to false.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_CancelCommand;
            m_CancelCommand = (global::System.Windows.Input.ICommand)null;
            this.RaisePropertyChanged(propertyName:"CancelCommand");
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        [global::System.ComponentModel.DisplayName(displayName:"HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_HelpCommand;
            }
        }
        
        /// <summary>
        /// Tears down HelpCommand in the same order as the other three destroyers.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_HelpCommand;
            m_HelpCommand = (global::System.Windows.Input.ICommand)null;
            this.RaisePropertyChanged(propertyName:"HelpCommand");
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
        /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is true, the base Dispose(true) is in a finally block, so the native
            // handles are released even if marking this class disposed were to throw.
            if (disposing)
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
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path only forwards to base.Dispose(false), which releases nothing
                // in NativeModelViewModel8.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
