/*
 * Dialog-level view model for the two-surfaces blend manager that holds OK, Apply, Cancel and Help
 * commands and passes the manager pointer to TwoSurfacesViewModelBase. Each command has a destroy
 * method that nulls its field, raises PropertyChanged for it, and disposes the old command when it
 * implements IDisposable. Dispose(true) sets this class's own disposed flag and then, in a finally
 * block, hands over to the base, which releases managed state, the observer and the model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceBlendDialogViewModel : TwoSurfacesViewModelBase, IDisposable
    {
        protected unsafe SurfaceBlendDialogViewModel(ISurfaceBlendTwoSurfacesManager* manager)
            : base(manager)
        {
        }

        #region Fields
        /// <summary>
        /// This flag is separate from the base class's flag and from any derived class's flag of
        /// the same name, since each is private.
        /// </summary>
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
		#endregion

		#region Properties
		[DisplayName("OKCommand")]
		public System.Windows.Input.ICommand OKCommand
		{
			get { return this.m_OKCommand; }
		}
		[DisplayName("ApplyCommand")]
		public System.Windows.Input.ICommand ApplyCommand
		{
			get { return this.m_ApplyCommand; }
		}

		[DisplayName("CancelCommand")]
		public System.Windows.Input.ICommand CancelCommand
		{
			get { return this.m_CancelCommand; }
		}
		[DisplayName("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand
		{
			get { return this.m_HelpCommand; }
		}
		#endregion

        private void MarkDisposed()
        {
			// A second call finds the flag already set and returns, so marking is idempotent.
			if (m_IsDisposed)
				return;
			m_IsDisposed = true;
        }

        #region OKCommand
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_OKCommand;
			m_OKCommand = null;
			// Listeners are told the property changed after the field is null, so a rebinding
			// reads null rather than the command about to be disposed.
			RaisePropertyChanged("OKCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region ApplyCommand
		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region CancelCommand
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region HelpCommand
		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
        }
        #endregion
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            if( disposing )
            {
                // MarkDisposed sits in the try block so a failure there cannot skip
                // base.Dispose(true).
                try
                {
                    MarkDisposed();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }
}
