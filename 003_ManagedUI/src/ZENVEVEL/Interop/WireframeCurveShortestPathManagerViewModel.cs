/*
 * Exposes the shortest-path dialog's commands and editable values as bindable properties over a
 * native on-all-edges curve manager held by the base view model. Nearly every property uses the
 * same private setter shape. A non-null value registers a destroyer lambda that assigns back into
 * the property. A changed value raises PropertyChanged and then disposes the replaced object.
 * Invoking a destroyer with null therefore clears its property through the same setter and
 * disposes whatever it held. The curvature-comb spacing choice is a plain public enum property,
 * which OnEnumSpaceCurvatureCombTeethByCommand sets by parsing a string.
 */
using System;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The ViewModel for the specific Dialog
	/// </summary>
	public partial class WireframeCurveShortestPathManagerViewModel : WireframeCurveViewModelBase
	{
		#region Construct/Destruct

		/// <summary>
		/// Its base holds the manager its RawNativeModel names, the on-all-edges curve manager.
		/// </summary>
		public unsafe WireframeCurveShortestPathManagerViewModel(IWireframeCurveOnAllEdgesManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// Dispose method. This needed to reclaim the memory being taken by the member variables in this ViewModel object that were specified above.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Sets this class's own flag, then always hands off to the base; the finally makes the
			// base release run even if the local step throws.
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
				// Finalizer path: nothing local to release, only the base is called.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Contructor for the specific ViewModel.
		/// </summary>
		private void WireframeCurveShortestPathManagerViewModelConstructor()
		{

		}

		/// <summary>
		/// Destructor for the specific ViewModel.
		/// </summary>
		private void WireframeCurveShortestPathManagerViewModelDestructor()
		{
			// Sets the same flag as Dispose; running both is harmless because the flag only moves
			// to true.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		#endregion

		#region Commands

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("StartPoint")]
		public System.Windows.Input.ICommand StartPointCommand
		{
			get
			{
				return m_StartPointCommand;
			}
			private set
			{
				// Registration happens before the change check, so assigning the same non-null
				// command twice adds two destroyers; both later assign null, and the second finds
				// the field already null and does nothing.
				if (null != value)
					RegisterCommandDestroyer(newValue => StartPointCommand = newValue);
				// Reference comparison; on a real change the field updates and PropertyChanged
				// fires while the old command is still undisposed.
				if (m_StartPointCommand != value)
				{
					var oldValue = m_StartPointCommand;
					m_StartPointCommand = value;
					RaisePropertyChanged("StartPointCommand");

					// Commands need not implement IDisposable; only those that do are disposed
					// here.
					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_StartPointCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("EndPoint")]
		public System.Windows.Input.ICommand EndPointCommand
		{
			get
			{
				return m_EndPointCommand;
			}
			private set
			{
				// Same pattern as StartPointCommand: a destroyer call with null sets
				// EndPointCommand to null and disposes the old command if it is IDisposable.
				if (null != value)
					RegisterCommandDestroyer(newValue => EndPointCommand = newValue);
				if (m_EndPointCommand != value)
				{
					var oldValue = m_EndPointCommand;
					m_EndPointCommand = value;
					RaisePropertyChanged("EndPointCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_EndPointCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("AddTargetSurface")]
		public System.Windows.Input.ICommand AddTargetSurfaceCommand
		{
			get
			{
				return m_AddTargetSurfaceCommand;
			}
			private set
			{
				if (null != value)
					RegisterCommandDestroyer(newValue => AddTargetSurfaceCommand = newValue);
				if (m_AddTargetSurfaceCommand != value)
				{
					var oldValue = m_AddTargetSurfaceCommand;
					m_AddTargetSurfaceCommand = value;
					RaisePropertyChanged("AddTargetSurfaceCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_AddTargetSurfaceCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("RemoveTargetSurface")]
		public System.Windows.Input.ICommand RemoveTargetSurfaceCommand
		{
			get
			{
				return m_RemoveTargetSurfaceCommand;
			}
			private set
			{
				// The lambda writes through the property, not the field, so clearing also raises
				// PropertyChanged and disposes the current command.
				if (null != value)
					RegisterCommandDestroyer(newValue => RemoveTargetSurfaceCommand = newValue);
				if (m_RemoveTargetSurfaceCommand != value)
				{
					var oldValue = m_RemoveTargetSurfaceCommand;
					m_RemoveTargetSurfaceCommand = value;
					RaisePropertyChanged("RemoveTargetSurfaceCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_RemoveTargetSurfaceCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("ReselectAllTargetSurfaces")]
		public System.Windows.Input.ICommand ReselectAllTargetSurfacesCommand
		{
			get
			{
				return m_ReselectAllTargetSurfacesCommand;
			}
			private set
			{
				if (null != value)
					RegisterCommandDestroyer(newValue => ReselectAllTargetSurfacesCommand = newValue);
				if (m_ReselectAllTargetSurfacesCommand != value)
				{
					var oldValue = m_ReselectAllTargetSurfacesCommand;
					m_ReselectAllTargetSurfacesCommand = value;
					RaisePropertyChanged("ReselectAllTargetSurfacesCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_ReselectAllTargetSurfacesCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("TargetSurfacesListGotFocus")]
		public System.Windows.Input.ICommand TargetSurfacesListGotFocusCommand
		{
			get
			{
				return m_TargetSurfacesListGotFocusCommand;
			}
			private set
			{
				// Assigning null never registers, so a destroyer clearing this property cannot add
				// to the destroyer chain while it runs.
				if (null != value)
					RegisterCommandDestroyer(newValue => TargetSurfacesListGotFocusCommand = newValue);
				if (m_TargetSurfacesListGotFocusCommand != value)
				{
					var oldValue = m_TargetSurfacesListGotFocusCommand;
					m_TargetSurfacesListGotFocusCommand = value;
					RaisePropertyChanged("TargetSurfacesListGotFocusCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_TargetSurfacesListGotFocusCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("TargetSurfacesListLostFocus")]
		public System.Windows.Input.ICommand TargetSurfacesListLostFocusCommand
		{
			get
			{
				return m_TargetSurfacesListLostFocusCommand;
			}
			private set
			{
				if (null != value)
					RegisterCommandDestroyer(newValue => TargetSurfacesListLostFocusCommand = newValue);
				if (m_TargetSurfacesListLostFocusCommand != value)
				{
					var oldValue = m_TargetSurfacesListLostFocusCommand;
					m_TargetSurfacesListLostFocusCommand = value;
					RaisePropertyChanged("TargetSurfacesListLostFocusCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_TargetSurfacesListLostFocusCommand;

		/// <summary>
		/// ICommand
		/// </summary>
		[System.ComponentModel.DisplayNameAttribute("EnumSpaceCurvatureCombTeethBy")]
		public System.Windows.Input.ICommand EnumSpaceCurvatureCombTeethByCommand
		{
			get
			{
				return m_EnumSpaceCurvatureCombTeethByCommand;
			}
			private set
			{
				// Setting a different command replaces and possibly disposes the previous one, but
				// its earlier destroyer stays registered and will clear whichever command is
				// current.
				if (null != value)
					RegisterCommandDestroyer(newValue => EnumSpaceCurvatureCombTeethByCommand = newValue);
				if (m_EnumSpaceCurvatureCombTeethByCommand != value)
				{
					var oldValue = m_EnumSpaceCurvatureCombTeethByCommand;
					m_EnumSpaceCurvatureCombTeethByCommand = value;
					RaisePropertyChanged("EnumSpaceCurvatureCombTeethByCommand");

					var disposable = oldValue as IDisposable;
					if (null != disposable)
						disposable.Dispose();
				}
			}
		}
		private System.Windows.Input.ICommand m_EnumSpaceCurvatureCombTeethByCommand;


		/// <summary>
		/// Private to this class and separate from any flag in the base; set by Dispose and by the
		/// destructor method.
		/// </summary>
		private bool m_IsDisposed;

		#endregion

		#region Data Members

		/// <summary>
		/// Maximum allowed deviation
		/// </summary>
		public ManagedUI.Interop.EditableDoubleViewModel MaximumDeviationTolerance
		{
			get
			{
				return m_MaximumDeviationTolerance;
			}
			private set
			{
				// Example: setting A registers a destroyer; setting B disposes A and registers
				// another; a destroyer call with null then disposes B and leaves the property
				// null.
				if (null != value)
					RegisterDoublePropertyDestroyer(newValue => MaximumDeviationTolerance = newValue);
				if (m_MaximumDeviationTolerance != value)
				{
					var oldValue = m_MaximumDeviationTolerance;
					m_MaximumDeviationTolerance = value;
					RaisePropertyChanged("MaximumDeviationTolerance");

					// Unlike the command setters, the old value is cast directly, so the editable
					// type must implement IDisposable or the cast throws InvalidCastException.
					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_MaximumDeviationTolerance;
		/// <summary>
		/// Length of the computed path
		/// </summary>
		public ManagedUI.Interop.EditableDoubleViewModel PathLength
		{
			get
			{
				return m_PathLength;
			}
			private set
			{
				// Same pattern as MaximumDeviationTolerance, with the double overload of the
				// destroyer registration.
				if (null != value)
					RegisterDoublePropertyDestroyer(newValue => PathLength = newValue);
				if (m_PathLength != value)
				{
					var oldValue = m_PathLength;
					m_PathLength = value;
					RaisePropertyChanged("PathLength");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_PathLength;
		/// <summary>
		/// Surfaces used to compute paths
		/// </summary>
		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection TargetSurfaces
		{
			get
			{
				return m_TargetSurfaces;
			}
			private set
			{
				// Uses the entity-collection overload so the destroyer's parameter type matches
				// the collection; clearing disposes the whole collection object.
				if (null != value)
					RegisterEntityCollectionDestroyer(newValue => TargetSurfaces = newValue);
				if (m_TargetSurfaces != value)
				{
					var oldValue = m_TargetSurfaces;
					m_TargetSurfaces = value;
					RaisePropertyChanged("TargetSurfaces");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_TargetSurfaces;
		/// <summary>
		/// Enable Curvature Comb
		/// </summary>
		public ManagedUI.Interop.EditableBoolViewModel DisplayCurvatureComb
		{
			get
			{
				return m_DisplayCurvatureComb;
			}
			private set
			{
				// Uses the bool overload; a null assignment disposes the old toggle wrapper.
				if (null != value)
					RegisterBoolPropertyDestroyer(newValue => DisplayCurvatureComb = newValue);
				if (m_DisplayCurvatureComb != value)
				{
					var oldValue = m_DisplayCurvatureComb;
					m_DisplayCurvatureComb = value;
					RaisePropertyChanged("DisplayCurvatureComb");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_DisplayCurvatureComb;
		/// <summary>
		/// Curvature Comb Scale
		/// </summary>
		public ManagedUI.Interop.EditableDoubleViewModel CurvatureCombScale
		{
			get
			{
				return m_CurvatureCombScale;
			}
			private set
			{
				if (null != value)
					RegisterDoublePropertyDestroyer(newValue => CurvatureCombScale = newValue);
				if (m_CurvatureCombScale != value)
				{
					var oldValue = m_CurvatureCombScale;
					m_CurvatureCombScale = value;
					RaisePropertyChanged("CurvatureCombScale");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_CurvatureCombScale;
		/// <summary>
		/// Chord Height Tolerance
		/// </summary>
		public ManagedUI.Interop.EditableDoubleViewModel ChordHeightTol
		{
			get
			{
				return m_ChordHeightTol;
			}
			private set
			{
				if (null != value)
					RegisterDoublePropertyDestroyer(newValue => ChordHeightTol = newValue);
				if (m_ChordHeightTol != value)
				{
					// Replacing the wrapper disposes the old one only after listeners have seen
					// the new value.
					var oldValue = m_ChordHeightTol;
					m_ChordHeightTol = value;
					RaisePropertyChanged("ChordHeightTol");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTol;
		/// <summary>
		/// Number Of Teeth
		/// </summary>
		public ManagedUI.Interop.EditableIntViewModel NumberOfTeeth
		{
			get
			{
				return m_NumberOfTeeth;
			}
			private set
			{
				// Uses the int overload, so the destroyer's parameter is typed as
				// EditableIntViewModel.
				if (null != value)
					RegisterIntPropertyDestroyer(newValue => NumberOfTeeth = newValue);
				if (m_NumberOfTeeth != value)
				{
					var oldValue = m_NumberOfTeeth;
					m_NumberOfTeeth = value;
					RaisePropertyChanged("NumberOfTeeth");

					if (oldValue != null)
						((IDisposable)oldValue).Dispose();
				}
			}
		}
		private ManagedUI.Interop.EditableIntViewModel m_NumberOfTeeth;

		/// <summary>
		/// Control handlers
		/// </summary>
		private void OnEnumSpaceCurvatureCombTeethByCommand(string value)
		{
			// Enum.Parse is case-sensitive here: "NumberOfTeeth" gives NumberOfTeeth, a numeric
			// string such as "1" also parses, an unknown name throws ArgumentException, and null
			// throws ArgumentNullException.
			SpaceCurvatureCombTeethBy = (CurvatureCombTeethSpacingOption)Enum.Parse(typeof(CurvatureCombTeethSpacingOption), value);
		}
		#endregion
		/// <summary>
		/// ChordHeightTol is the zero value, so it is the default before any choice is made.
		/// </summary>
		public enum CurvatureCombTeethSpacingOption { ChordHeightTol, NumberOfTeeth }

		private CurvatureCombTeethSpacingOption m_SpaceCurvatureCombTeethBy;

		public CurvatureCombTeethSpacingOption SpaceCurvatureCombTeethBy
		{
			get
			{
				return m_SpaceCurvatureCombTeethBy;
			}
			set
			{
				// Only a real change raises PropertyChanged; unlike the other properties this
				// setter is public, registers no destroyer and disposes nothing.
				if (m_SpaceCurvatureCombTeethBy != value)
				{
					m_SpaceCurvatureCombTeethBy = value;
					RaisePropertyChanged("SpaceCurvatureCombTeethBy");
				}
			}
		}
	}
}
