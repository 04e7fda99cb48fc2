/*
 * Dialog view models over the host's surface-blend manager. DialogViewModel3 adds plain OK, Apply,
 * Cancel and Help command slots to the bound base. SurfaceBlendTwoSurfacesViewModel builds
 * commands that call the manager through RawNativeModel, plus child view models for two surfaces'
 * parameters and two bool options. SurfaceBlendThreeSurfacesManagerViewModel adds the third
 * surface, its command and an editable geometry type. Constructors run base first, so the
 * two-surface members exist before the three-surface ones. Disposal runs from the most derived
 * level down: each level disposes the parameter view models it made, and the bound base then
 * clears commands, bool options and geometry type before releasing the manager.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
	#region DialogViewModel3

	public class DialogViewModel3 : ManagedUI.Interop.NativeBoundViewModel, IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		protected unsafe DialogViewModel3(ISurfaceBlendThreeSurfacesManager* manager)
			: base(manager)
		{
		}

		#region Methods

		private void InternalDisposeManaged()
		{
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Plain get and set with no change event and no registered destroyer, so these four
		/// commands are not cleared at disposal.
		/// </summary>
		public ICommand OKCommand
		{
			get { return m_OKCommand; }
			set { m_OKCommand = value; }
		}

		public ICommand ApplyCommand
		{
			get { return m_ApplyCommand; }
			set { m_ApplyCommand = value; }
		}

		public ICommand CancelCommand
		{
			get { return m_CancelCommand; }
			set { m_CancelCommand = value; }
		}

		public ICommand HelpCommand
		{
			get { return m_HelpCommand; }
			set { m_HelpCommand = value; }
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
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
					InternalDisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	#endregion

	#region SurfaceBlendTwoSurfacesViewModel

	public class SurfaceBlendTwoSurfacesViewModel : DialogViewModel3
	{
		/// <summary>
		/// Guards this level's cleanup so a second Dispose does not dispose the parameter view
		/// models again.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_ReselectSurface1Command;
		private ICommand m_ReselectSurface2Command;
		private ICommand m_ModifyEndpointsCommand;
		private ICommand m_TwistEndpointsCommand;
		private SurfaceBlendSplineParametersViewModel m_Surface1Parameters;
		private SurfaceBlendSplineParametersViewModel m_Surface2Parameters;
		private ManagedUI.Interop.EditableBoolViewModel m_TrimSurfaces;
		private ManagedUI.Interop.EditableBoolViewModel m_KeepCurves;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// each surface's parameters are a view model of the manager's, and each command asks the
		/// manager for a selection or an action.
		/// </summary>
		protected unsafe SurfaceBlendTwoSurfacesViewModel(ISurfaceBlendThreeSurfacesManager* manager)
			: base(manager)
		{
			// Each command reads RawNativeModel when it runs rather than capturing the manager
			// pointer, and ignores its parameter.
			ReselectSurface1Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface1());
			ReselectSurface2Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface2());
			ModifyEndpointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ModifyEndpoints());
			TwistEndpointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->TwistEndpoints());
			// Each child view model wraps a pointer the manager returns. This class disposes the
			// parameter view models itself; the bool options are disposed through the base's
			// registered setters.
			Surface1Parameters = new SurfaceBlendSplineParametersViewModel(manager->GetSurface1Parameters());
			Surface2Parameters = new SurfaceBlendSplineParametersViewModel(manager->GetSurface2Parameters());
			TrimSurfaces = new ManagedUI.Interop.EditableBoolViewModel(manager->GetTrimSurfaces());
			KeepCurves = new ManagedUI.Interop.EditableBoolViewModel(manager->GetKeepCurves());
		}

		#region Methods

		private void InternalDisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
				// The surfaces' parameters were made with the dialog and go with it.
				m_Surface1Parameters?.Dispose();
				m_Surface2Parameters?.Dispose();
			}
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region Properties

		[DisplayName("ReselectSurface1")]
		public ICommand ReselectSurface1Command
		{
			get { return m_ReselectSurface1Command; }
			private set
			{
				if (value != null)
				{
					// At disposal the base calls this with null, so the stored command becomes
					// null, the change is raised, and the DelegateCommand is disposed if it
					// implements IDisposable.
					RegisterCommandDestroyer(o => { ReselectSurface1Command = (ICommand) o; });
				}
				var oldValue = m_ReselectSurface1Command;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_ReselectSurface1Command = value;
					RaisePropertyChanged("ReselectSurface1Command");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectSurface2")]
		public ICommand ReselectSurface2Command
		{
			get { return m_ReselectSurface2Command; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(o => { ReselectSurface2Command = (ICommand) o; });
				}
				var oldValue = m_ReselectSurface2Command;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_ReselectSurface2Command = value;
					RaisePropertyChanged("ReselectSurface2Command");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ModifyEndpoints")]
		public ICommand ModifyEndpointsCommand
		{
			get { return m_ModifyEndpointsCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(o => { ModifyEndpointsCommand = (ICommand) o; });
				}
				var oldValue = m_ModifyEndpointsCommand;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_ModifyEndpointsCommand = value;
					RaisePropertyChanged("ModifyEndpointsCommand");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("TwistEndpoints")]
		public ICommand TwistEndpointsCommand
		{
			get { return m_TwistEndpointsCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(o => { TwistEndpointsCommand = (ICommand) o; });
				}
				var oldValue = m_TwistEndpointsCommand;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_TwistEndpointsCommand = value;
					RaisePropertyChanged("TwistEndpointsCommand");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Unlike the commands and bool options, this setter registers no destroyer and never
		/// disposes the old value; the dialog disposes the one it made with itself.
		/// </summary>
		public SurfaceBlendSplineParametersViewModel Surface1Parameters
		{
			get { return m_Surface1Parameters; }
			private set
			{
				if (!object.ReferenceEquals(m_Surface1Parameters, value))
				{
					m_Surface1Parameters = value;
					// The change is announced, but a replaced value is left for its owner to
					// dispose.
					RaisePropertyChanged("Surface1Parameters");
				}
			}
		}
		
		public SurfaceBlendSplineParametersViewModel Surface2Parameters
		{
			get { return m_Surface2Parameters; }
			private set
			{
				if (!object.ReferenceEquals(m_Surface2Parameters, value))
				{
					m_Surface2Parameters = value;
					RaisePropertyChanged("Surface2Parameters");
				}
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel TrimSurfaces
		{
			get { return m_TrimSurfaces; }
			private set
			{
				if (value != null)
				{
					// Registered in the base's child-setter list; its null call at disposal
					// disposes the EditableBoolViewModel through this setter. TrimSurfaces
					// registers before KeepCurves, which is also the order of those calls.
					RegisterBoolDestroyer(o => { TrimSurfaces = o; });
				}
				var oldValue = m_TrimSurfaces;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_TrimSurfaces = value;
					RaisePropertyChanged("TrimSurfaces");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel KeepCurves
		{
			get { return m_KeepCurves; }
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(o => { KeepCurves = o; });
				}
				var oldValue = m_KeepCurves;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_KeepCurves = value;
					RaisePropertyChanged("KeepCurves");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// For a three-surface dialog, disposal first handles Surface3Parameters, then
			// Surface1Parameters and Surface2Parameters. After those come the bound base's
			// commands, bool options and geometry type, and finally the manager reset, the
			// observer and the handle.
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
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
					InternalDisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	#endregion

	#region SurfaceBlendThreeSurfacesManagerViewModel

	public class SurfaceBlendThreeSurfacesManagerViewModel : SurfaceBlendTwoSurfacesViewModel
	{
		/// <summary>
		/// Separate from the base level's flag of the same name; each flag guards only its own
		/// level.
		/// </summary>
		private bool m_IsDisposed;
		private SurfaceBlendThreeSurfacesManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;
		private ICommand m_ReselectSurface3Command;
		private SurfaceBlendSplineParametersViewModel m_Surface3Parameters;

		/// <summary>
		/// The third surface's values are the manager's own as well, with the geometry type's view
		/// model.
		/// </summary>
		public unsafe SurfaceBlendThreeSurfacesManagerViewModel(ISurfaceBlendThreeSurfacesManager* manager)
			: base(manager)
		{
			// The geometry type view model has its own handle and observer on the geometry value,
			// so it raises its own changes separately from this dialog's.
			GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
			ReselectSurface3Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface3());
			Surface3Parameters = new SurfaceBlendSplineParametersViewModel(manager->GetSurface3Parameters());
		}

		#region Methods

		private void InternalDisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
				// Only the third surface's parameters are disposed here; the first two go in the
				// base level's cleanup that follows.
				m_Surface3Parameters?.Dispose();
			}
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region Properties

		public EditableGeometryTypeViewModel GeometryTypeAs
		{
			get { return m_GeometryTypeAs; }
			private set
			{
				if (value != null)
				{
					// Goes into the same child-setter list as the bool options, after them,
					// because the base constructor registered those first.
					RegisterGeometryDestroyer(o => { GeometryTypeAs = o; });
				}
				var oldValue = m_GeometryTypeAs;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_GeometryTypeAs = value;
					RaisePropertyChanged("GeometryTypeAs");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectSurface3")]
		public ICommand ReselectSurface3Command
		{
			get { return m_ReselectSurface3Command; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(o => { ReselectSurface3Command = (ICommand) o; });
				}
				var oldValue = m_ReselectSurface3Command;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_ReselectSurface3Command = value;
					RaisePropertyChanged("ReselectSurface3Command");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public SurfaceBlendSplineParametersViewModel Surface3Parameters
		{
			get { return m_Surface3Parameters; }
			private set
			{
				if (!object.ReferenceEquals(m_Surface3Parameters, value))
				{
					m_Surface3Parameters = value;
					RaisePropertyChanged("Surface3Parameters");
				}
			}
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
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
					InternalDisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#region EditableGeometryType

		/// <summary>
		/// Nested view model for the geometry type; its own cleanup only sets a flag, and all
		/// release work is in the base classes.
		/// </summary>
		public class EditableGeometryTypeViewModel : ManagedUI.Interop.BlendThreeSurfacesGeometryTypeValue
		{
			private bool m_IsDisposed;

			public unsafe EditableGeometryTypeViewModel(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* value)
				: base(value)
			{
			}

			#region Methods

			private void InternalDisposeManaged()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			private void InternalDisposeUnmanaged()
			{
			}

			#endregion

			/// <summary>
			/// Releases all managed and unmanaged resoures.
			/// </summary>
			/// <param name="disposing">True if called from user code.</param>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						InternalDisposeManaged();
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
						InternalDisposeUnmanaged();
					}
					finally
					{
						base.Dispose(false);
					}
				}
			}
		}

		#endregion

        /// <summary>
        /// The implicit values Surface 0, Sheet 1 and Mesh 2 are the integers passed to and read
        /// from the host's value.
        /// </summary>
        public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh,
		}
	}

	#endregion
}
