/*
 * Exposes four dialog commands, OK, Apply, Cancel and Help, as read-only ICommand properties on
 * top of SurfaceFenceManagerBase, which it builds from a native ISurfaceFenceManager pointer. Each
 * command has a private destroyer that clears the field, announces the change, and disposes the
 * old command when it can be disposed. Dispose(bool) marks this level disposed and always defers
 * to the base class, on both the explicit and the finalization path.
 */
namespace ZENVEVEL.ViewModels
{
    using System.ComponentModel;
    using System.Windows.Input;
    
    public class DialogViewModel17 : ManagedUI.Interop.SurfaceFenceManagerBase, System.IDisposable
    {
        /// <summary>
        /// Set by Dispose(true) and by _InitializeComponent; once true it stays true.
        /// </summary>
        private bool m_IsDisposed;
        
        private ICommand m_OKCommand;
        
        private ICommand m_ApplyCommand;
        
        private ICommand m_CancelCommand;
        
        private ICommand m_HelpCommand;
        
        /// <summary>
        /// Protected, so only subclasses can create one. The pointer goes straight to the base
        /// constructor.
        /// </summary>
        protected unsafe DialogViewModel17(ISurfaceFenceManager* manager)
            : base(manager)
        {
        }
        
        /// <summary>
        /// Sets the disposed flag; a repeat call finds it already true and does nothing.
        /// </summary>
        private void _InitializeComponent()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        
        private void InitializeComponent()
        {}
        
        /// <summary>
        /// The getter returns whatever the field holds, which is null after
        /// DestroyOKCommandProperty has run.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyOKCommandProperty()
        {
            // The field is nulled and PropertyChanged is raised before the old command is
            // disposed. A binding reacting to the event therefore reads null instead of a disposed
            // command, and non-disposable commands are simply dropped.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyApplyCommandProperty()
        {
            // Same clear, notify, dispose order, applied to ApplyCommand.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyCancelCommandProperty()
        {
            // Same clear, notify, dispose order, applied to CancelCommand.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyHelpCommandProperty()
        {
            // Same clear, notify, dispose order, applied to HelpCommand.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// On the explicit path the flag is set first. base.Dispose(true) sits in a finally, so
        /// base cleanup runs even if this level throws.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool Valid0)
        {
            if (Valid0)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalization path this level releases nothing and passes false straight
                // to the base class.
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
