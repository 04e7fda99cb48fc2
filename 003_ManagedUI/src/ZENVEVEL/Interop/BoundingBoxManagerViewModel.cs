/*
 * Exposes a native bounding-box manager to a data-bound dialog as a view model. The constructor
 * wraps each native value in an editable bool, double or string view model. It attaches native
 * observers to six integer-backed option models, so their changes surface as property-change
 * notifications, and builds commands that either call the manager directly or parse a string into
 * one of the nested enums. The enum properties keep no managed copy; they read and write the
 * native integer every time. A "Shape" notification resets which of four expander flags is open,
 * and Dispose frees the observers before the base class runs its own cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL.Interop
{
	public partial class BoundingBoxManagerViewModel : ManagedUI.Interop.DialogViewModel
	{
		/// <summary>
		/// Members convert to and from the native shape integer by position: Rectangular is 0,
		/// Cylindrical 1, Spherical 2 and Wrap 3. Reordering them changes which native value each
		/// name means. RaisePropertyChanged compares Shape against each member to pick the open
		/// expander.
		/// </summary>
		public enum BoundingBoxShape
		{
			Rectangular,
			Cylindrical,
			Spherical,
			Wrap
		}

		/// <summary>
		/// Cast to and from the native origin integer by position, from 0 for TopBackLeft up to 10
		/// for TrueCenter, so the member order has to match the native numbering.
		/// </summary>
		public enum RectangularOriginType
		{
			TopBackLeft,
			TopBackRight,
			TopFrontLeft,
			TopFrontRight,
			TopCenter,
			BottomBackLeft,
			BottomBackRight,
			BottomFrontLeft,
			BottomFrontRight,
			BottomCenter,
			TrueCenter
		}

		/// <summary>
		/// Through the Axis property, X, Y and Z become native values 0, 1 and 2.
		/// </summary>
		public enum CylinderAxis
		{
			X,
			Y,
			Z
		}

		/// <summary>
		/// Through CylindricalOrigin, Top is 0, Bottom 1 and Center 2.
		/// </summary>
		public enum CylindricalOriginType
		{
			Top,
			Bottom,
			Center
		}

		/// <summary>
		/// Through Orientation, Cplane is 0, Auto 1, Face 2 and Manual 3.
		/// </summary>
		public enum OrientationType
		{
			Cplane,
			Auto,
			Face,
			Manual
		}

		/// <summary>
		/// Through DefineWrapUsing, SilhouetteBoundary is 0 and MinVolume 1.
		/// </summary>
		public enum WrapType
		{
			SilhouetteBoundary,
			MinVolume
		}

		/// <summary>
		/// Set to true on the explicit Dispose path, after the observers have been deleted.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Backing fields for the command properties. Each private setter disposes the command it
		/// replaces when that command implements IDisposable.
		/// </summary>
		private ICommand m_SelectEntitiesCommand;

		private ICommand m_EnumShapeCommand;

		private ICommand m_EnumAxisCommand;

		private ICommand m_EnumRectangularOriginCommand;

		private ICommand m_EnumCylindricalOriginCommand;

		private ICommand m_EnumDefineWrapUsingCommand;

		private ICommand m_EnumOrientationCommand;

		private ICommand m_SelectOrientationFaceCommand;

		private ICommand m_SelectOrientationManualCommand;

		/// <summary>
		/// Backing fields for the wrappers the constructor builds from the manager's values. Each
		/// property setter disposes the wrapper it replaces.
		/// </summary>
		private EditableBoolViewModel m_AllEntities;
		private EditableBoolViewModel m_CenterOnAxis;
		private EditableDoubleViewModel m_AdditionalOffset;
		private EditableDoubleViewModel m_OffsetTolerance;
		
		private EditableDoubleViewModel m_SizeX;

		private EditableDoubleViewModel m_SizeY;

		private EditableDoubleViewModel m_SizeZ;

		private EditableDoubleViewModel m_CylindricalRadius;

		private EditableDoubleViewModel m_Height;

		private EditableDoubleViewModel m_SphericalRadius;

		private EditableBoolViewModel m_Incremental;

		private EditableBoolViewModel m_BothDirections;

		private EditableBoolViewModel m_CreateLinesAndArcs;

		private EditableBoolViewModel m_CreatePoints;

		private EditableBoolViewModel m_CreateCenterPoint;

		private EditableBoolViewModel m_CreateFaceCenterPoints;

		private EditableBoolViewModel m_CreateSolids;

		private EditableBoolViewModel m_CreateMesh;

		private EditableBoolViewModel m_CreateToolPlane;

		private EditableStringViewModel m_ToolPlaneName;

		private EditableBoolViewModel m_SetAsCurrentToolPlane;

		private EditableBoolViewModel m_SetWCSFromNewToolPlane;

		private EditableDoubleViewModel m_Volume;

		/// <summary>
		/// Open state of the four advanced expanders. On a "Shape" notification,
		/// RaisePropertyChanged sets the one matching Shape to true and the other three to false.
		/// </summary>
		private bool m_RectangularSettingsAdvancedExpanderIsExpanded;

		private bool m_CylindricalSettingsAdvancedExpanderIsExpanded;

		private bool m_SphericalSettingsAdvancedExpanderIsExpanded;

		private bool m_WrapSettingsAdvancedExpanderIsExpanded;

		/// <summary>
		/// Handles returned by Module1.ObserveModel. Dispose(true) passes each one to
		/// Module1.DeleteObserver and then sets the pointer to null.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pShapeObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pAxisObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pRectangularOriginObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pCylindricalOriginObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pOrientationObserver;
		private unsafe NativeLayouts.ManagedObserver* m_pDefineWrapUsingObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// and observers of its enum values raise their changes here.
		/// </summary>
		public unsafe BoundingBoxManagerViewModel(IBoundingBoxManager* manager)
			: base(manager)
		{
			// Each assignment goes through the private property setter. That setter also registers
			// a destroyer callback and raises a change notification naming the property.
			AllEntities = new EditableBoolViewModel(manager->GetAllEntities());
			CenterOnAxis = new EditableBoolViewModel(manager->GetCenterOnAxis());
			AdditionalOffset = new EditableDoubleViewModel(manager->GetAdditionalOffset());
			OffsetTolerance = new EditableDoubleViewModel(manager->GetOffsetTolerance());
			SizeX = new EditableDoubleViewModel(manager->GetSizeX());
			SizeY = new EditableDoubleViewModel(manager->GetSizeY());
			SizeZ = new EditableDoubleViewModel(manager->GetSizeZ());
			CylindricalRadius = new EditableDoubleViewModel(manager->GetCylindricalRadius());
			Height = new EditableDoubleViewModel(manager->GetHeight());
			SphericalRadius = new EditableDoubleViewModel(manager->GetSphericalRadius());
			Incremental = new EditableBoolViewModel(manager->GetIncremental());
			BothDirections = new EditableBoolViewModel(manager->GetBothDirections());
			CreateLinesAndArcs = new EditableBoolViewModel(manager->GetCreateLinesAndArcs());
			CreatePoints = new EditableBoolViewModel(manager->GetCreatePoints());
			CreateCenterPoint = new EditableBoolViewModel(manager->GetCreateCenterPoint());
			CreateFaceCenterPoints = new EditableBoolViewModel(manager->GetCreateFaceCenterPoints());
			CreateSolids = new EditableBoolViewModel(manager->GetCreateSolids());
			CreateMesh = new EditableBoolViewModel(manager->GetCreateMesh());
			CreateToolPlane = new EditableBoolViewModel(manager->GetCreateToolPlane());
			ToolPlaneName = new EditableStringViewModel(manager->GetToolPlaneName());
			SetAsCurrentToolPlane = new EditableBoolViewModel(manager->GetSetAsCurrentToolPlane());
			SetWCSFromNewToolPlane = new EditableBoolViewModel(manager->GetSetWCSFromNewToolPlane());
			Volume = new EditableDoubleViewModel(manager->GetVolume());
			// Each observer gets the native model of one enum value and a callback naming the
			// matching managed property. When an observer fires for the shape model, bindings
			// receive "Shape", and the RaisePropertyChanged override then updates the expander
			// flags.
			m_pShapeObserver = Module1.ObserveModel(&manager->GetShape()->Model, () => RaisePropertyChanged("Shape"));
			m_pAxisObserver = Module1.ObserveModel(&manager->GetAxis()->Model, () => RaisePropertyChanged("Axis"));
			m_pRectangularOriginObserver = Module1.ObserveModel(&manager->GetRectangularOrigin()->Model, () => RaisePropertyChanged("RectangularOrigin"));
			m_pCylindricalOriginObserver = Module1.ObserveModel(&manager->GetCylindricalOrigin()->Model, () => RaisePropertyChanged("CylindricalOrigin"));
			m_pOrientationObserver = Module1.ObserveModel(&manager->GetOrientation()->Model, () => RaisePropertyChanged("Orientation"));
			m_pDefineWrapUsingObserver = Module1.ObserveModel(&manager->GetDefineWrapUsing()->Model, () => RaisePropertyChanged("DefineWrapUsing"));
			// The selection commands ignore their parameter and call the manager through
			// RawNativeModel. The Enum commands take a member name as a string and hand it to the
			// matching OnEnum handler.
			SelectEntitiesCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectEntities());
			EnumShapeCommand = new DelegateCommand<string>(OnEnumShapeCommand);
			EnumAxisCommand = new DelegateCommand<string>(OnEnumAxisCommand);
			EnumRectangularOriginCommand = new DelegateCommand<string>(OnEnumRectangularOriginCommand);
			EnumCylindricalOriginCommand = new DelegateCommand<string>(OnEnumCylindricalOriginCommand);
			EnumDefineWrapUsingCommand = new DelegateCommand<string>(OnEnumDefineWrapUsingCommand);
			EnumOrientationCommand = new DelegateCommand<string>(OnEnumOrientationCommand);
			SelectOrientationFaceCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectOrientationFace());
			SelectOrientationManualCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectOrientationManual());
		}

		/// <summary>
		/// Lets exceptions that signal corrupted process state, raised by the native calls below,
		/// be seen by this method's exception handling on .NET Framework.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// disposing is true for an explicit Dispose and false for a finalizer call. Only the
			// explicit path touches this instance's own state.
			if (disposing)
			{
				// The finally block ensures base.Dispose(true) runs even if a DeleteObserver call
				// throws. Each pointer is nulled right after its deletion, so a repeated explicit
				// Dispose never hands DeleteObserver a pointer that was already freed.
				try
				{
					Module1.DeleteObserver(m_pShapeObserver);
					m_pShapeObserver = null;
					Module1.DeleteObserver(m_pAxisObserver);
					m_pAxisObserver = null;
					Module1.DeleteObserver(m_pRectangularOriginObserver);
					m_pRectangularOriginObserver = null;
					Module1.DeleteObserver(m_pCylindricalOriginObserver);
					m_pCylindricalOriginObserver = null;
					Module1.DeleteObserver(m_pOrientationObserver);
					m_pOrientationObserver = null;
					Module1.DeleteObserver(m_pDefineWrapUsingObserver);
					m_pDefineWrapUsingObserver = null;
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
				// On the finalizer path this class deletes no observers; only the base class's
				// false-path cleanup runs.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Raises the base notification first, then recomputes the expander flags from the native
		/// Shape value. The flag setters call back into this override with their own names, which
		/// match neither list entry, so the recursion stops after one level.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);
			// For "Shape" both checks match, because the list still holds "Shape" when "Wrap" is
			// added. The second pass writes the same values, so the flag setters raise nothing
			// more.
			List<string> list = new List<string>();
			list.Add("Shape");
			if (list.Contains(propertyName))
			{
				// Example: if the native shape value is 1, Shape is Cylindrical, so only
				// CylindricalSettingsAdvancedExpanderIsExpanded becomes true.
				RectangularSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Rectangular;
				CylindricalSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Cylindrical;
				SphericalSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Spherical;
				WrapSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Wrap;
			}
			// A notification named "Wrap" also triggers the same recomputation from Shape.
			list.Add("Wrap");
			if (list.Contains(propertyName))
			{
				RectangularSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Rectangular;
				CylindricalSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Cylindrical;
				SphericalSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Spherical;
				WrapSettingsAdvancedExpanderIsExpanded = Shape == BoundingBoxShape.Wrap;
			}
		}

		/// <summary>
		/// DisplayName exposes this command under the name SelectEntities, without the Command
		/// suffix.
		/// </summary>
		[DisplayName("SelectEntities")]
		public ICommand SelectEntitiesCommand
		{
			get
			{
				return m_SelectEntitiesCommand;
			}
			private set
			{
				// A non-null value registers a destroyer callback that assigns a command back
				// through this setter. The registration is repeated on every non-null assignment,
				// not only the first.
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						SelectEntitiesCommand = command;
					});
				}
				// The old command is held in a local and disposed only after the field and the
				// notification point at the new one, so listeners notified here already see the
				// replacement.
				ICommand selectEntitiesCommand = m_SelectEntitiesCommand;
				if (selectEntitiesCommand != value)
				{
					m_SelectEntitiesCommand = value;
					RaisePropertyChanged("SelectEntitiesCommand");
					(selectEntitiesCommand as IDisposable)?.Dispose();
				}
				// GC.KeepAlive keeps this instance reachable until the setter ends, so a finalizer
				// cannot run while the work above, which touches native-backed state, is still in
				// progress.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound in the constructor to OnEnumShapeCommand, which parses the command parameter into
		/// a BoundingBoxShape.
		/// </summary>
		[DisplayName("EnumShape")]
		public ICommand EnumShapeCommand
		{
			get
			{
				return m_EnumShapeCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumShapeCommand = command;
					});
				}
				ICommand enumShapeCommand = m_EnumShapeCommand;
				if (enumShapeCommand != value)
				{
					m_EnumShapeCommand = value;
					RaisePropertyChanged("EnumShapeCommand");
					(enumShapeCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound to OnEnumAxisCommand; a parameter of "Y" sets the native axis value to 1.
		/// </summary>
		[DisplayName("EnumAxis")]
		public ICommand EnumAxisCommand
		{
			get
			{
				return m_EnumAxisCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumAxisCommand = command;
					});
				}
				ICommand enumAxisCommand = m_EnumAxisCommand;
				if (enumAxisCommand != value)
				{
					m_EnumAxisCommand = value;
					RaisePropertyChanged("EnumAxisCommand");
					(enumAxisCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound to OnEnumRectangularOriginCommand; a parameter of "BottomCenter" writes 9 to the
		/// native origin.
		/// </summary>
		[DisplayName("EnumRectangularOrigin")]
		public ICommand EnumRectangularOriginCommand
		{
			get
			{
				return m_EnumRectangularOriginCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumRectangularOriginCommand = command;
					});
				}
				ICommand enumRectangularOriginCommand = m_EnumRectangularOriginCommand;
				if (enumRectangularOriginCommand != value)
				{
					m_EnumRectangularOriginCommand = value;
					RaisePropertyChanged("EnumRectangularOriginCommand");
					(enumRectangularOriginCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound to OnEnumCylindricalOriginCommand; a parameter of "Center" writes 2.
		/// </summary>
		[DisplayName("EnumCylindricalOrigin")]
		public ICommand EnumCylindricalOriginCommand
		{
			get
			{
				return m_EnumCylindricalOriginCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumCylindricalOriginCommand = command;
					});
				}
				ICommand enumCylindricalOriginCommand = m_EnumCylindricalOriginCommand;
				if (enumCylindricalOriginCommand != value)
				{
					m_EnumCylindricalOriginCommand = value;
					RaisePropertyChanged("EnumCylindricalOriginCommand");
					(enumCylindricalOriginCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound to OnEnumDefineWrapUsingCommand; a parameter of "SilhouetteBoundary" writes 0.
		/// </summary>
		[DisplayName("EnumDefineWrapUsing")]
		public ICommand EnumDefineWrapUsingCommand
		{
			get
			{
				return m_EnumDefineWrapUsingCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumDefineWrapUsingCommand = command;
					});
				}
				ICommand enumDefineWrapUsingCommand = m_EnumDefineWrapUsingCommand;
				if (enumDefineWrapUsingCommand != value)
				{
					m_EnumDefineWrapUsingCommand = value;
					RaisePropertyChanged("EnumDefineWrapUsingCommand");
					(enumDefineWrapUsingCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bound to OnEnumOrientationCommand; a parameter of "Auto" writes 1.
		/// </summary>
		[DisplayName("EnumOrientation")]
		public ICommand EnumOrientationCommand
		{
			get
			{
				return m_EnumOrientationCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnumOrientationCommand = command;
					});
				}
				ICommand enumOrientationCommand = m_EnumOrientationCommand;
				if (enumOrientationCommand != value)
				{
					m_EnumOrientationCommand = value;
					RaisePropertyChanged("EnumOrientationCommand");
					(enumOrientationCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Its handler ignores the parameter and calls SelectOrientationFace on the manager.
		/// </summary>
		[DisplayName("SelectOrientationFace")]
		public ICommand SelectOrientationFaceCommand
		{
			get
			{
				return m_SelectOrientationFaceCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						SelectOrientationFaceCommand = command;
					});
				}
				ICommand selectOrientationFaceCommand = m_SelectOrientationFaceCommand;
				if (selectOrientationFaceCommand != value)
				{
					m_SelectOrientationFaceCommand = value;
					RaisePropertyChanged("SelectOrientationFaceCommand");
					(selectOrientationFaceCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Its handler ignores the parameter and calls SelectOrientationManual on the manager.
		/// </summary>
		[DisplayName("SelectOrientationManual")]
		public ICommand SelectOrientationManualCommand
		{
			get
			{
				return m_SelectOrientationManualCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						SelectOrientationManualCommand = command;
					});
				}
				ICommand selectOrientationManualCommand = m_SelectOrientationManualCommand;
				if (selectOrientationManualCommand != value)
				{
					m_SelectOrientationManualCommand = value;
					RaisePropertyChanged("SelectOrientationManualCommand");
					(selectOrientationManualCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel AllEntities
		{
			get
			{
				return m_AllEntities;
			}
			// Follows the command-setter pattern, but registers with RegisterEditableBoolDestroyer
			// and disposes the replaced wrapper directly, since EditableBoolViewModel exposes
			// Dispose.
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						AllEntities = item;
					});
				}
				// Swapping depends on reference inequality. Assigning the same wrapper again
				// raises no notification, but still registers another destroyer when the value is
				// non-null.
				if (m_AllEntities != value)
				{
					EditableBoolViewModel allEntities = m_AllEntities;
					m_AllEntities = value;
					RaisePropertyChanged("AllEntities");
					// The constructor's first assignment finds the field null, so the
					// null-conditional call disposes nothing.
					allEntities?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CenterOnAxis
		{
			get
			{
				return m_CenterOnAxis;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CenterOnAxis = item;
					});
				}
				if (m_CenterOnAxis != value)
				{
					EditableBoolViewModel centerOnAxis = m_CenterOnAxis;
					m_CenterOnAxis = value;
					RaisePropertyChanged("CenterOnAxis");
					centerOnAxis?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Double-valued wrapper, registered with RegisterEditableDoubleDestroyer; otherwise it
		/// follows the same swap, notify and dispose order as the bool properties.
		/// </summary>
		public EditableDoubleViewModel AdditionalOffset
		{
			get
			{
				return m_AdditionalOffset;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						AdditionalOffset = item;
					});
				}
				if (m_AdditionalOffset != value)
				{
					EditableDoubleViewModel additionalOffset = m_AdditionalOffset;
					m_AdditionalOffset = value;
					RaisePropertyChanged("AdditionalOffset");
					additionalOffset?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel OffsetTolerance
		{
			get
			{
				return m_OffsetTolerance;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						OffsetTolerance = item;
					});
				}
				if (m_OffsetTolerance != value)
				{
					EditableDoubleViewModel offsetTolerance = m_OffsetTolerance;
					m_OffsetTolerance = value;
					RaisePropertyChanged("OffsetTolerance");
					offsetTolerance?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// SizeX, SizeY and SizeZ each hold their own wrapper from the manager, and each is
		/// replaced and disposed independently.
		/// </summary>
		public EditableDoubleViewModel SizeX
		{
			get
			{
				return m_SizeX;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						SizeX = item;
					});
				}
				if (m_SizeX != value)
				{
					EditableDoubleViewModel sizeX = m_SizeX;
					m_SizeX = value;
					RaisePropertyChanged("SizeX");
					sizeX?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel SizeY
		{
			get
			{
				return m_SizeY;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						SizeY = item;
					});
				}
				if (m_SizeY != value)
				{
					EditableDoubleViewModel sizeY = m_SizeY;
					m_SizeY = value;
					RaisePropertyChanged("SizeY");
					sizeY?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel SizeZ
		{
			get
			{
				return m_SizeZ;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						SizeZ = item;
					});
				}
				if (m_SizeZ != value)
				{
					EditableDoubleViewModel sizeZ = m_SizeZ;
					m_SizeZ = value;
					RaisePropertyChanged("SizeZ");
					sizeZ?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Kept separate from SphericalRadius; each radius wraps the value its own manager getter
		/// returns.
		/// </summary>
		public EditableDoubleViewModel CylindricalRadius
		{
			get
			{
				return m_CylindricalRadius;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						CylindricalRadius = item;
					});
				}
				if (m_CylindricalRadius != value)
				{
					EditableDoubleViewModel cylindricalRadius = m_CylindricalRadius;
					m_CylindricalRadius = value;
					RaisePropertyChanged("CylindricalRadius");
					cylindricalRadius?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Height
		{
			get
			{
				return m_Height;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						Height = item;
					});
				}
				if (m_Height != value)
				{
					EditableDoubleViewModel height = m_Height;
					m_Height = value;
					RaisePropertyChanged("Height");
					height?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel SphericalRadius
		{
			get
			{
				return m_SphericalRadius;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						SphericalRadius = item;
					});
				}
				if (m_SphericalRadius != value)
				{
					EditableDoubleViewModel sphericalRadius = m_SphericalRadius;
					m_SphericalRadius = value;
					RaisePropertyChanged("SphericalRadius");
					sphericalRadius?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Bool wrapper over the manager's incremental flag; a replacement disposes the previous
		/// wrapper only after the notification.
		/// </summary>
		public EditableBoolViewModel Incremental
		{
			get
			{
				return m_Incremental;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						Incremental = item;
					});
				}
				if (m_Incremental != value)
				{
					EditableBoolViewModel incremental = m_Incremental;
					m_Incremental = value;
					RaisePropertyChanged("Incremental");
					incremental?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel BothDirections
		{
			get
			{
				return m_BothDirections;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						BothDirections = item;
					});
				}
				if (m_BothDirections != value)
				{
					EditableBoolViewModel bothDirections = m_BothDirections;
					m_BothDirections = value;
					RaisePropertyChanged("BothDirections");
					bothDirections?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The Create flags from here through CreateToolPlane are independent bool wrappers, each
		/// registered with its own destroyer callback.
		/// </summary>
		public EditableBoolViewModel CreateLinesAndArcs
		{
			get
			{
				return m_CreateLinesAndArcs;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateLinesAndArcs = item;
					});
				}
				if (m_CreateLinesAndArcs != value)
				{
					EditableBoolViewModel createLinesAndArcs = m_CreateLinesAndArcs;
					m_CreateLinesAndArcs = value;
					RaisePropertyChanged("CreateLinesAndArcs");
					createLinesAndArcs?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreatePoints
		{
			get
			{
				return m_CreatePoints;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreatePoints = item;
					});
				}
				if (m_CreatePoints != value)
				{
					EditableBoolViewModel createPoints = m_CreatePoints;
					m_CreatePoints = value;
					RaisePropertyChanged("CreatePoints");
					createPoints?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateCenterPoint
		{
			get
			{
				return m_CreateCenterPoint;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateCenterPoint = item;
					});
				}
				if (m_CreateCenterPoint != value)
				{
					EditableBoolViewModel createCenterPoint = m_CreateCenterPoint;
					m_CreateCenterPoint = value;
					RaisePropertyChanged("CreateCenterPoint");
					createCenterPoint?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateFaceCenterPoints
		{
			get
			{
				return m_CreateFaceCenterPoints;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateFaceCenterPoints = item;
					});
				}
				if (m_CreateFaceCenterPoints != value)
				{
					EditableBoolViewModel createFaceCenterPoints = m_CreateFaceCenterPoints;
					m_CreateFaceCenterPoints = value;
					RaisePropertyChanged("CreateFaceCenterPoints");
					createFaceCenterPoints?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateSolids
		{
			get
			{
				return m_CreateSolids;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateSolids = item;
					});
				}
				if (m_CreateSolids != value)
				{
					EditableBoolViewModel createSolids = m_CreateSolids;
					m_CreateSolids = value;
					RaisePropertyChanged("CreateSolids");
					createSolids?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateMesh
		{
			get
			{
				return m_CreateMesh;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateMesh = item;
					});
				}
				if (m_CreateMesh != value)
				{
					EditableBoolViewModel createMesh = m_CreateMesh;
					m_CreateMesh = value;
					RaisePropertyChanged("CreateMesh");
					createMesh?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel CreateToolPlane
		{
			get
			{
				return m_CreateToolPlane;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						CreateToolPlane = item;
					});
				}
				if (m_CreateToolPlane != value)
				{
					EditableBoolViewModel createToolPlane = m_CreateToolPlane;
					m_CreateToolPlane = value;
					RaisePropertyChanged("CreateToolPlane");
					createToolPlane?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The only string-valued wrapper, so it registers with RegisterEditableStringDestroyer.
		/// </summary>
		public EditableStringViewModel ToolPlaneName
		{
			get
			{
				return m_ToolPlaneName;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableStringDestroyer(delegate(EditableStringViewModel item)
					{
						ToolPlaneName = item;
					});
				}
				if (m_ToolPlaneName != value)
				{
					EditableStringViewModel toolPlaneName = m_ToolPlaneName;
					m_ToolPlaneName = value;
					RaisePropertyChanged("ToolPlaneName");
					toolPlaneName?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// SetAsCurrentToolPlane and SetWCSFromNewToolPlane are separate bool wrappers. The setters
		/// shown here place no dependency between them and CreateToolPlane.
		/// </summary>
		public EditableBoolViewModel SetAsCurrentToolPlane
		{
			get
			{
				return m_SetAsCurrentToolPlane;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						SetAsCurrentToolPlane = item;
					});
				}
				if (m_SetAsCurrentToolPlane != value)
				{
					EditableBoolViewModel setAsCurrentToolPlane = m_SetAsCurrentToolPlane;
					m_SetAsCurrentToolPlane = value;
					RaisePropertyChanged("SetAsCurrentToolPlane");
					setAsCurrentToolPlane?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel SetWCSFromNewToolPlane
		{
			get
			{
				return m_SetWCSFromNewToolPlane;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableBoolDestroyer(delegate(EditableBoolViewModel item)
					{
						SetWCSFromNewToolPlane = item;
					});
				}
				if (m_SetWCSFromNewToolPlane != value)
				{
					EditableBoolViewModel setWCSFromNewToolPlane = m_SetWCSFromNewToolPlane;
					m_SetWCSFromNewToolPlane = value;
					RaisePropertyChanged("SetWCSFromNewToolPlane");
					setWCSFromNewToolPlane?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Wraps the manager's volume value in the same way as the other doubles.
		/// </summary>
		public EditableDoubleViewModel Volume
		{
			get
			{
				return m_Volume;
			}
			private set
			{
				if (value != null)
				{
					RegisterEditableDoubleDestroyer(delegate(EditableDoubleViewModel item)
					{
						Volume = item;
					});
				}
				if (m_Volume != value)
				{
					EditableDoubleViewModel volume = m_Volume;
					m_Volume = value;
					RaisePropertyChanged("Volume");
					volume?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// MarshalAs U1 makes this bool cross interop as a single byte in both the getter's return
		/// and the setter's parameter.
		/// </summary>
		public bool RectangularSettingsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_RectangularSettingsAdvancedExpanderIsExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Only a real change raises a notification. The setter is public, so the view can
				// open or close the expander until the next "Shape" notification resets it.
				if (m_RectangularSettingsAdvancedExpanderIsExpanded != value)
				{
					m_RectangularSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("RectangularSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Reset to Shape == Cylindrical whenever RaisePropertyChanged handles "Shape" or "Wrap".
		/// </summary>
		public bool CylindricalSettingsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_CylindricalSettingsAdvancedExpanderIsExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_CylindricalSettingsAdvancedExpanderIsExpanded != value)
				{
					m_CylindricalSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("CylindricalSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Reset to Shape == Spherical whenever RaisePropertyChanged handles "Shape" or "Wrap".
		/// </summary>
		public bool SphericalSettingsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_SphericalSettingsAdvancedExpanderIsExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_SphericalSettingsAdvancedExpanderIsExpanded != value)
				{
					m_SphericalSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("SphericalSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Reset to Shape == Wrap whenever RaisePropertyChanged handles "Shape" or "Wrap".
		/// </summary>
		public bool WrapSettingsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_WrapSettingsAdvancedExpanderIsExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_WrapSettingsAdvancedExpanderIsExpanded != value)
				{
					m_WrapSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("WrapSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Enum.Parse is case-sensitive here and accepts a member name or a numeric string.
		/// "Spherical" gives 2, "2" also gives Spherical, and "9" gives an unnamed value 9 that the
		/// Shape setter writes unchanged. A null parameter throws ArgumentNullException, and an
		/// unknown name throws ArgumentException.
		/// </summary>
		private void OnEnumShapeCommand(string value)
		{
			Shape = (BoundingBoxShape)Enum.Parse(typeof(BoundingBoxShape), value);
			// Keeps this instance reachable until the native write has returned.
			GC.KeepAlive(this);
		}

		private void OnEnumAxisCommand(string value)
		{
			// Example: "Z" parses to CylinderAxis.Z and is written as 2. Unknown names throw just
			// as for the shape command.
			Axis = (CylinderAxis)Enum.Parse(typeof(CylinderAxis), value);
			GC.KeepAlive(this);
		}

		private void OnEnumRectangularOriginCommand(string value)
		{
			// Example: "TrueCenter" parses to the last member and is written as 10.
			RectangularOrigin = (RectangularOriginType)Enum.Parse(typeof(RectangularOriginType), value);
			GC.KeepAlive(this);
		}

		private void OnEnumCylindricalOriginCommand(string value)
		{
			// Example: "Bottom" parses to CylindricalOriginType.Bottom and is written as 1.
			CylindricalOrigin = (CylindricalOriginType)Enum.Parse(typeof(CylindricalOriginType), value);
			GC.KeepAlive(this);
		}

		private void OnEnumOrientationCommand(string value)
		{
			// Example: "Face" is written as 2. This handler only stores the value; face selection
			// itself goes through SelectOrientationFaceCommand.
			Orientation = (OrientationType)Enum.Parse(typeof(OrientationType), value);
			GC.KeepAlive(this);
		}

		private void OnEnumDefineWrapUsingCommand(string value)
		{
			// Example: "MinVolume" is written as 1.
			DefineWrapUsing = (WrapType)Enum.Parse(typeof(WrapType), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// No managed field backs this value; each get and set goes to the native shape model. The
		/// setter raises no notification itself, so the "Shape" notification, and with it the
		/// expander update, comes only through the observer created in the constructor.
		/// </summary>
		public unsafe BoundingBoxShape Shape
		{
			get
			{
				// A native integer outside 0 to 3 comes back as an unnamed BoundingBoxShape. It
				// matches no member, so RaisePropertyChanged sets all four expander flags to
				// false.
				return (BoundingBoxShape)RawNativeModel->GetShape()->GetValue();
			}
			set
			{
				RawNativeModel->GetShape()->SetValue((int)value);
			}
		}

		/// <summary>
		/// Read and written straight through the native axis model; the Axis notification comes
		/// from its observer, not from this setter.
		/// </summary>
		public unsafe CylinderAxis Axis
		{
			get
			{
				return (CylinderAxis)RawNativeModel->GetAxis()->GetValue();
			}
			set
			{
				RawNativeModel->GetAxis()->SetValue((int)value);
			}
		}

		/// <summary>
		/// Read and written straight through the native rectangular-origin model; the cast relies
		/// on the enum's member order.
		/// </summary>
		public unsafe RectangularOriginType RectangularOrigin
		{
			get
			{
				return (RectangularOriginType)RawNativeModel->GetRectangularOrigin()->GetValue();
			}
			set
			{
				RawNativeModel->GetRectangularOrigin()->SetValue((int)value);
			}
		}

		/// <summary>
		/// Read and written straight through the native cylindrical-origin model; notification
		/// comes from its observer.
		/// </summary>
		public unsafe CylindricalOriginType CylindricalOrigin
		{
			get
			{
				return (CylindricalOriginType)RawNativeModel->GetCylindricalOrigin()->GetValue();
			}
			set
			{
				RawNativeModel->GetCylindricalOrigin()->SetValue((int)value);
			}
		}

		/// <summary>
		/// Read and written straight through the native orientation model; the "Orientation"
		/// notification comes from its observer.
		/// </summary>
		public unsafe OrientationType Orientation
		{
			get
			{
				return (OrientationType)RawNativeModel->GetOrientation()->GetValue();
			}
			set
			{
				RawNativeModel->GetOrientation()->SetValue((int)value);
			}
		}

		/// <summary>
		/// Read and written straight through the native wrap model. Its notification is
		/// "DefineWrapUsing", which the RaisePropertyChanged override does not react to.
		/// </summary>
		public unsafe WrapType DefineWrapUsing
		{
			get
			{
				return (WrapType)RawNativeModel->GetDefineWrapUsing()->GetValue();
			}
			set
			{
				RawNativeModel->GetDefineWrapUsing()->SetValue((int)value);
			}
		}
	}
}
