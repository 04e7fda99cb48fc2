/*
 * Concrete view model for the two-surfaces blend dialog, adding reselect, modify-endpoint and
 * twist-endpoint commands, trim and keep-curve switches, and parameter view models for both
 * surfaces. The commands call the native manager through RawNativeModel each time they execute,
 * while the switches and parameter view models are built once from values the manager returns.
 * Every property's destroy method is registered with the base class in the constructor, and
 * Dispose chains through SurfaceBlendDialogViewModel to TwoSurfacesViewModelBase, each level
 * marking its own flag first.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.ViewModels
{
	public class SurfaceBlendTwoSurfacesManagerViewModel2 : SurfaceBlendDialogViewModel
	{
        #region Fields
        /// <summary>
        /// Private to this class, so it does not share state with SurfaceBlendDialogViewModel's
        /// flag of the same name.
        /// </summary>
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


		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// each surface's parameters are a view model of the manager's, and each command asks the
		/// manager for a selection or an action. Each registers the destroyer that releases it at
		/// Dispose.
		/// </summary>
		protected unsafe SurfaceBlendTwoSurfacesManagerViewModel2(ISurfaceBlendTwoSurfacesManager* manager)
			: base(manager)
		{
			// The lambda ignores its parameter and reads RawNativeModel on each execution, so it
			// goes through m_spNativeModel at call time rather than reusing the constructor's
			// manager pointer.
			m_ReselectSurface1Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface1());
			// Registration order sets invocation order: when the combined delegate is invoked, the
			// destroyers run as ReselectSurface1, ReselectSurface2, ModifyEndpoints,
			// TwistEndpoints, TrimSurfaces, KeepCurves, Surface1Parameters, Surface2Parameters.
			RegisterPropertyDestroyer(DestroyReselectSurface1CommandProperty);
			m_ReselectSurface2Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface2());
			RegisterPropertyDestroyer(DestroyReselectSurface2CommandProperty);
			m_ModifyEndpointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ModifyEndpoints());
			RegisterPropertyDestroyer(DestroyModifyEndpointsCommandProperty);
			m_TwistEndpointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->TwistEndpoints());
			RegisterPropertyDestroyer(DestroyTwistEndpointsCommandProperty);
			// Unlike the commands, these read the manager pointer passed to the constructor once,
			// wrapping what GetTrimSurfaces returns at construction time.
			m_TrimSurfaces = new EditableBoolViewModel(manager->GetTrimSurfaces());
			RegisterPropertyDestroyer(DestroyTrimSurfacesProperty);
			m_KeepCurves = new EditableBoolViewModel(manager->GetKeepCurves());
			RegisterPropertyDestroyer(DestroyKeepCurvesProperty);
			// Each surface gets its own parameters view model, from GetSurface1Parameters and
			// GetSurface2Parameters respectively.
			m_Surface1Parameters = new SurfaceBlendSplineParametersViewModel(manager->GetSurface1Parameters());
			RegisterPropertyDestroyer(DestroySurface1ParametersProperty);
			m_Surface2Parameters = new SurfaceBlendSplineParametersViewModel(manager->GetSurface2Parameters());
			RegisterPropertyDestroyer(DestroySurface2ParametersProperty);
		}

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

		/// <summary>
		/// Getter-only; the field changes after construction only when DestroyTrimSurfacesProperty
		/// sets it to null.
		/// </summary>
		public EditableBoolViewModel TrimSurfaces
		{
			get { return this.m_TrimSurfaces; }
		}

		public EditableBoolViewModel KeepCurves
		{
			get { return this.m_KeepCurves; }
		}

		public SurfaceBlendSplineParametersViewModel Surface1Parameters
		{
			get { return this.m_Surface1Parameters; }
		}

		public SurfaceBlendSplineParametersViewModel Surface2Parameters
		{
			get { return this.m_Surface2Parameters; }
		}
		#endregion

        private void MarkDisposed()
        {
			if (m_IsDisposed)
				return;
			m_IsDisposed = true;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ( disposing )
			{
                // Trace: MarkDisposed runs here, then SurfaceBlendDialogViewModel.Dispose(true)
                // marks its own flag and calls TwoSurfacesViewModelBase.Dispose(true), which runs
                // DisposeManagedState and then the observer and model handle disposals.
                try
                {
                    MarkDisposed();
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
        #region ReselectSurface1Command
		private void DestroyReselectSurface1CommandProperty()
		{
			// m_InPropertyDestroyer is set before the event is raised, so it is already true for
			// any handler that runs during this teardown.
			m_InPropertyDestroyer = true;
			var oldvalue = m_ReselectSurface1Command;
			m_ReselectSurface1Command = null;
			RaisePropertyChanged("ReselectSurface1Command");
			// The type test matters because the field is typed as ICommand; a command that is not
			// IDisposable is just dropped.
			if( oldvalue is IDisposable )
				((IDisposable)oldvalue).Dispose();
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
		private void DestroySurface1ParametersProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_Surface1Parameters;
			m_Surface1Parameters = null;
			RaisePropertyChanged("Surface1Parameters");
			// Parameters view models are cast to IDisposable without a type test, so only the null
			// check guards this call; a second run still raises PropertyChanged but finds the
			// field already null and disposes nothing.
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
		private void DestroyTrimSurfacesProperty()
		{
			m_InPropertyDestroyer = true;
			var oldvalue = m_TrimSurfaces;
			m_TrimSurfaces = null;
			// Same order as the others: the field is cleared, the change is raised, then the old
			// EditableBoolViewModel is disposed.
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
