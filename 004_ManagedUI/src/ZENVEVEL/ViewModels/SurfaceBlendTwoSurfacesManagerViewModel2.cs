using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Two-surface blend dialog: per-surface reselect and spline parameters, trim and keep-curve
	/// options, and endpoint modify and twist commands.
	/// </summary>
	public class SurfaceBlendTwoSurfacesManagerViewModel2 : SurfaceBlendDialogViewModel
	{
        #region Fields
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_ReselectSurface1Command;
        private System.Windows.Input.ICommand m_ReselectSurface2Command;
        private EditableBoolViewModel m_TrimSurfaces;
        private EditableBoolViewModel m_KeepCurves;
        private System.Windows.Input.ICommand m_ModifyEndpointsCommand;
        private System.Windows.Input.ICommand m_TwistEndpointsCommand;
        private SurfaceBlendSplineParametersViewModel m_Surface1Parameters;
        private SurfaceBlendSplineParametersViewModel m_Surface2Parameters;
		#endregion


		#region Properties
		[DisplayName("ReselectSurface1Command")]
		public System.Windows.Input.ICommand ReselectSurface1Command
		{
			get { return this.m_ReselectSurface1Command; }
		}
		[DisplayName("ReselectSurface2Command")]
		public System.Windows.Input.ICommand ReselectSurface2Command
		{
			get { return this.m_ReselectSurface2Command; }
		}

		[DisplayName("ModifyEndpointsCommand")]
		public System.Windows.Input.ICommand ModifyEndpointsCommand
		{
			get { return this.m_ModifyEndpointsCommand; }
		}

		[DisplayName("TwistEndpointsCommand")]
		public System.Windows.Input.ICommand TwistEndpointsCommand
		{
			get { return this.m_TwistEndpointsCommand; }
		}
		#endregion

        /// <summary>
        /// Idempotent guard; safe to reach from repeated Dispose calls.
        /// </summary>
        private void MarkDisposed()
        {
			if (m_IsDisposed)
				return;
			m_IsDisposed = true;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finalizer path skips MarkDisposed and only lets the base release native state.
            if ( disposing )
			{
                try
                {
                    MarkDisposed();
                }
                finally
                {
                    // In finally so base cleanup always runs even if this level throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #region ReselectSurface1Command
		/// <summary>
		/// Each destroy method follows one order: set the destroyer flag, detach the field, raise
		/// PropertyChanged, then dispose the old value. Changing that order would let bindings
		/// observe a disposed object.
		/// </summary>
		private void DestroyReselectSurface1CommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_ReselectSurface1Command;
			m_ReselectSurface1Command = null;
			RaisePropertyChanged("ReselectSurface1Command");
			// Commands are typed as ICommand, so disposal is only attempted when the instance also
			// implements IDisposable.
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			// Prevents collection of this instance before the notification and disposal complete.
			GC.KeepAlive( this );
		}
		#endregion

		#region ReselectSurface2Command
		private void DestroyReselectSurface2CommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_ReselectSurface2Command;
			m_ReselectSurface2Command = null;
			RaisePropertyChanged("ReselectSurface2Command");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region ModifyEndpointsCommand
		private void DestroyModifyEndpointsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_ModifyEndpointsCommand;
			m_ModifyEndpointsCommand = null;
			RaisePropertyChanged("ModifyEndpointsCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region TwistEndpointsCommand
		private void DestroyTwistEndpointsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_TwistEndpointsCommand;
			m_TwistEndpointsCommand = null;
			RaisePropertyChanged("TwistEndpointsCommand");
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region Surface1Parameters
		/// <summary>
		/// Parameter view models are disposed whenever non-null; the cast assumes the type
		/// implements IDisposable.
		/// </summary>
		private void DestroySurface1ParametersProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_Surface1Parameters;
			m_Surface1Parameters = null;
			RaisePropertyChanged("Surface1Parameters");
			if( oldvalue != null )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region Surface2Parameters
		private void DestroySurface2ParametersProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_Surface2Parameters;
			m_Surface2Parameters = null;
			RaisePropertyChanged("Surface2Parameters");
			if( oldvalue != null )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region TrimSurfaces
		/// <summary>
		/// Option view models are released the same way as the parameter view models.
		/// </summary>
		private void DestroyTrimSurfacesProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_TrimSurfaces;
			m_TrimSurfaces = null;
			RaisePropertyChanged("TrimSurfaces");
			if( oldvalue != null )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
		#endregion

		#region KeepCurves
		private void DestroyKeepCurvesProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_KeepCurves;
			m_KeepCurves = null;
			RaisePropertyChanged("KeepCurves");
			if( oldvalue != null )
				((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
		}
        #endregion
	}
}
