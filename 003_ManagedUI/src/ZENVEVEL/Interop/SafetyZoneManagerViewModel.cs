/*
 * Binds a native safety-zone manager to a dialog UI. The constructor wraps each native bool or
 * double setting in an editable view model. It registers native observers on the five enum-valued
 * settings so that their changes raise PropertyChanged. It also creates commands that either call
 * native actions or parse a string parameter into one of the nested enums. The enum properties
 * keep no state: each get and set goes straight to the native model, cast through int. A Shape
 * notification recomputes which settings expanders are open, and Dispose deletes the observers
 * before base cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop;

public partial class SafetyZoneManagerViewModel : DialogCommandsViewModel
{
	/// <summary>
	/// The declared order fixes the integers exchanged with the native model through the casts in
	/// Shape: Rectangular is 0, Cylindrical 1, Spherical 2 and Wrap 3, so reordering members
	/// changes what the native values mean.
	/// </summary>
	public enum SafetyZoneShape
	{
		Rectangular,
		Cylindrical,
		Spherical,
		Wrap
	}

	/// <summary>
	/// Same ordering rule as the shape enum: X, Y and Z travel to native as 0, 1 and 2.
	/// </summary>
	public enum CylinderAxis
	{
		X,
		Y,
		Z
	}

	/// <summary>
	/// SilhouetteBoundary is 0 and MinVolume 1 on the native side; AdjustByMethod and ZoneDirection
	/// below follow the same order rule.
	/// </summary>
	public enum WrapType
	{
		SilhouetteBoundary,
		MinVolume
	}

	public enum AdjustByMethod
	{
		Position,
		Size
	}

	public enum ZoneDirection
	{
		Defined,
		Opposite
	}

	/// <summary>
	/// Set to true by Dispose(true) once the observers have been deleted.
	/// </summary>
	private bool m_IsDisposed;

	/// <summary>
	/// Backing fields for the commands; each is replaced and disposed only through its private
	/// setter.
	/// </summary>
	private ICommand m_SelectEntitiesCommand;

	private ICommand m_SetShapeCommand;

	private ICommand m_SetAxisCommand;

	private ICommand m_SetDefineWrapUsingCommand;

	private ICommand m_SetAdjustByCommand;

	private ICommand m_SetDirectionCommand;

	private ICommand m_PreviewCommand;

	/// <summary>
	/// Editable wrappers around native settings, created once in the constructor and released
	/// through their setters.
	/// </summary>
	private EditableBoolViewModel m_AllEntities;

	private EditableBoolViewModel m_CenterOnAxis;

	private EditableDoubleViewModel m_SizeX;

	private EditableDoubleViewModel m_SizeY;

	private EditableDoubleViewModel m_SizeZ;

	private EditableDoubleViewModel m_CylindricalRadius;

	private EditableDoubleViewModel m_Height;

	private EditableDoubleViewModel m_SphericalRadius;

	private EditableDoubleViewModel m_AdditionalOffset;

	private EditableDoubleViewModel m_OffsetTolerance;

	private EditableBoolViewModel m_Incremental;

	private EditableBoolViewModel m_BothDirections;

	private EditableDoubleViewModel m_OffsetX;

	private EditableDoubleViewModel m_OffsetY;

	private EditableDoubleViewModel m_OffsetZ;

	private EditableBoolViewModel m_AutomaticallyPreviewResults;

	/// <summary>
	/// These flags are derived from Shape in RaisePropertyChanged rather than read from native
	/// code; they stay false until the first Shape notification, because the constructor never
	/// raises that name.
	/// </summary>
	private bool m_RectangularSettingsAdvancedExpanderIsExpanded;

	private bool m_CylindricalSettingsAdvancedExpanderIsExpanded;

	private bool m_SphericalSettingsAdvancedExpanderIsExpanded;

	private bool m_WrapSettingsAdvancedExpanderIsExpanded;

	private bool m_AdjustSettingsAdvancedExpanderIsExpanded;

	private bool m_OffsetFromOriginSettingsAdvancedExpanderIsExpanded;

	/// <summary>
	/// Native observers created in the constructor and deleted, then nulled, in Dispose(true); each
	/// callback captures this and raises one enum property name.
	/// </summary>
	private unsafe NativeLayouts.ManagedObserver* m_pShapeObserver;
	private unsafe NativeLayouts.ManagedObserver* m_pAxisObserver;
	private unsafe NativeLayouts.ManagedObserver* m_pDefineWrapUsingObserver;
	private unsafe NativeLayouts.ManagedObserver* m_pAdjustByObserver;
	private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

	/// <summary>
	/// The dialog's values are the manager's own: each editable view model reads and sets one,
	/// and observers of its enum values raise their changes here.
	/// </summary>
	public unsafe SafetyZoneManagerViewModel(ISafetyZoneManager* manager)
		: base(manager)
	{
		// Each assignment goes through a private setter, which raises PropertyChanged and
		// registers a destroyer callback for the new wrapper.
		AllEntities = new EditableBoolViewModel(manager->GetAllEntities());
		CenterOnAxis = new EditableBoolViewModel(manager->GetCenterOnAxis());
		SizeX = new EditableDoubleViewModel(manager->GetSizeX());
		SizeY = new EditableDoubleViewModel(manager->GetSizeY());
		SizeZ = new EditableDoubleViewModel(manager->GetSizeZ());
		CylindricalRadius = new EditableDoubleViewModel(manager->GetCylindricalRadius());
		Height = new EditableDoubleViewModel(manager->GetHeight());
		SphericalRadius = new EditableDoubleViewModel(manager->GetSphericalRadius());
		AdditionalOffset = new EditableDoubleViewModel(manager->GetAdditionalOffset());
		OffsetTolerance = new EditableDoubleViewModel(manager->GetOffsetTolerance());
		Incremental = new EditableBoolViewModel(manager->GetIncremental());
		BothDirections = new EditableBoolViewModel(manager->GetBothDirections());
		OffsetX = new EditableDoubleViewModel(manager->GetOffsetX());
		OffsetY = new EditableDoubleViewModel(manager->GetOffsetY());
		OffsetZ = new EditableDoubleViewModel(manager->GetOffsetZ());
		AutomaticallyPreviewResults = new EditableBoolViewModel(manager->GetAutomaticallyPreviewResults());
		// Observers follow the editable values. Each watches the Model member of a native enum
		// setting and raises the matching property name; for Shape this also recomputes the
		// expanders.
		m_pShapeObserver = Module1.ObserveModel(&manager->GetShape()->Model, () => RaisePropertyChanged("Shape"));
		m_pAxisObserver = Module1.ObserveModel(&manager->GetAxis()->Model, () => RaisePropertyChanged("Axis"));
		m_pDefineWrapUsingObserver = Module1.ObserveModel(&manager->GetDefineWrapUsing()->Model, () => RaisePropertyChanged("DefineWrapUsing"));
		m_pAdjustByObserver = Module1.ObserveModel(&manager->GetAdjustBy()->Model, () => RaisePropertyChanged("AdjustBy"));
		m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
		// SelectEntities and Preview ignore their parameter and forward to the native model; the
		// Set* commands expect an enum member name as a string.
		SelectEntitiesCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectEntities());
		SetShapeCommand = new DelegateCommand<string>(OnSetShapeCommand);
		SetAxisCommand = new DelegateCommand<string>(OnSetAxisCommand);
		SetDefineWrapUsingCommand = new DelegateCommand<string>(OnSetDefineWrapUsingCommand);
		SetAdjustByCommand = new DelegateCommand<string>(OnSetAdjustByCommand);
		SetDirectionCommand = new DelegateCommand<string>(OnSetDirectionCommand);
		PreviewCommand = new DelegateCommand<object>(parameter => RawNativeModel->Preview());
	}

	/// <summary>
	/// The base notification goes out first, so listeners see the Shape change before the expander
	/// flags move.
	/// </summary>
	public override void RaisePropertyChanged(string propertyName)
	{
		base.RaisePropertyChanged(propertyName);
		List<string> list = new List<string>();
		list.Add("Shape");
		// Only "Shape" is in the list. The expander setters raise their own names, which are not
		// in it, so this override does not recurse.
		if (list.Contains(propertyName))
		{
			// Example: Shape Cylindrical opens the cylindrical, adjust and offset-from-origin
			// expanders and closes the rest, while Wrap opens only the wrap expander. Each
			// comparison reads Shape from native again, giving six reads per notification.
			RectangularSettingsAdvancedExpanderIsExpanded = Shape == SafetyZoneShape.Rectangular;
			CylindricalSettingsAdvancedExpanderIsExpanded = Shape == SafetyZoneShape.Cylindrical;
			SphericalSettingsAdvancedExpanderIsExpanded = Shape == SafetyZoneShape.Spherical;
			WrapSettingsAdvancedExpanderIsExpanded = Shape == SafetyZoneShape.Wrap;
			AdjustSettingsAdvancedExpanderIsExpanded = Shape != SafetyZoneShape.Wrap;
			OffsetFromOriginSettingsAdvancedExpanderIsExpanded = Shape != SafetyZoneShape.Wrap;
		}
	}

	[DisplayName("SelectEntities")]
	public ICommand SelectEntitiesCommand
	{
		get
		{
			return m_SelectEntitiesCommand;
		}
		private set
		{
			// Every command and editable-value setter below follows this pattern. A non-null value
			// registers a callback that writes back through this setter. If the callback is later
			// invoked with null, the setter skips registration and disposes the current instance.
			if (value != null)
			{
				// Registration happens on every non-null assignment, even when the value is the
				// instance already held.
				RegisterCommandDestroyer(command => SelectEntitiesCommand = command);
			}
			// Reference comparison: assigning the same instance raises nothing and disposes
			// nothing.
			if (m_SelectEntitiesCommand != value)
			{
				ICommand selectEntitiesCommand = m_SelectEntitiesCommand;
				m_SelectEntitiesCommand = value;
				RaisePropertyChanged("SelectEntitiesCommand");
				// The old command is disposed only if it implements IDisposable, and only after
				// the field already holds the new one and the change has been raised, so the field
				// never refers to a disposed object.
				if (selectEntitiesCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetShape")]
	public ICommand SetShapeCommand
	{
		get
		{
			return m_SetShapeCommand;
		}
		private set
		{
			if (value != null)
			{
				// Same pattern as SelectEntitiesCommand; the lambda reassigns this property so the
				// registered callback can replace or clear it.
				RegisterCommandDestroyer(command => SetShapeCommand = command);
			}
			if (m_SetShapeCommand != value)
			{
				ICommand setShapeCommand = m_SetShapeCommand;
				m_SetShapeCommand = value;
				RaisePropertyChanged("SetShapeCommand");
				if (setShapeCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetAxis")]
	public ICommand SetAxisCommand
	{
		get
		{
			return m_SetAxisCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => SetAxisCommand = command);
			}
			if (m_SetAxisCommand != value)
			{
				ICommand setAxisCommand = m_SetAxisCommand;
				m_SetAxisCommand = value;
				RaisePropertyChanged("SetAxisCommand");
				if (setAxisCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetDefineWrapUsing")]
	public ICommand SetDefineWrapUsingCommand
	{
		get
		{
			return m_SetDefineWrapUsingCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => SetDefineWrapUsingCommand = command);
			}
			if (m_SetDefineWrapUsingCommand != value)
			{
				ICommand setDefineWrapUsingCommand = m_SetDefineWrapUsingCommand;
				m_SetDefineWrapUsingCommand = value;
				RaisePropertyChanged("SetDefineWrapUsingCommand");
				if (setDefineWrapUsingCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetAdjustBy")]
	public ICommand SetAdjustByCommand
	{
		get
		{
			return m_SetAdjustByCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => SetAdjustByCommand = command);
			}
			if (m_SetAdjustByCommand != value)
			{
				ICommand setAdjustByCommand = m_SetAdjustByCommand;
				m_SetAdjustByCommand = value;
				RaisePropertyChanged("SetAdjustByCommand");
				if (setAdjustByCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetDirection")]
	public ICommand SetDirectionCommand
	{
		get
		{
			return m_SetDirectionCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => SetDirectionCommand = command);
			}
			if (m_SetDirectionCommand != value)
			{
				ICommand setDirectionCommand = m_SetDirectionCommand;
				m_SetDirectionCommand = value;
				RaisePropertyChanged("SetDirectionCommand");
				if (setDirectionCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("Preview")]
	public ICommand PreviewCommand
	{
		get
		{
			return m_PreviewCommand;
		}
		private set
		{
			if (value != null)
			{
				// Last of the command setters; the editable values below use the same swap, then
				// notify, then dispose order.
				RegisterCommandDestroyer(command => PreviewCommand = command);
			}
			if (m_PreviewCommand != value)
			{
				ICommand previewCommand = m_PreviewCommand;
				m_PreviewCommand = value;
				RaisePropertyChanged("PreviewCommand");
				if (previewCommand is IDisposable disposable)
				{
					disposable.Dispose();
				}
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
		private set
		{
			if (value != null)
			{
				// Bool wrappers register through RegisterBoolPropertyDestroyer and double wrappers
				// through RegisterDoublePropertyDestroyer; otherwise the logic matches the command
				// setters.
				RegisterBoolPropertyDestroyer(property => AllEntities = property);
			}
			if (m_AllEntities != value)
			{
				EditableBoolViewModel allEntities = m_AllEntities;
				m_AllEntities = value;
				RaisePropertyChanged("AllEntities");
				// Null-conditional dispose, because the constructor's first assignment has no
				// previous wrapper to release.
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
				RegisterBoolPropertyDestroyer(property => CenterOnAxis = property);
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
				// Double wrappers follow the same sequence: register when non-null, swap, raise,
				// then dispose the replaced wrapper.
				RegisterDoublePropertyDestroyer(property => SizeX = property);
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
				RegisterDoublePropertyDestroyer(property => SizeY = property);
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
				RegisterDoublePropertyDestroyer(property => SizeZ = property);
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
				RegisterDoublePropertyDestroyer(property => CylindricalRadius = property);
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
				RegisterDoublePropertyDestroyer(property => Height = property);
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
				RegisterDoublePropertyDestroyer(property => SphericalRadius = property);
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
				RegisterDoublePropertyDestroyer(property => AdditionalOffset = property);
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
				RegisterDoublePropertyDestroyer(property => OffsetTolerance = property);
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
				// Bool wrapper assigned once from the manager's incremental setting in the
				// constructor; later replacement happens only through the registered callback.
				RegisterBoolPropertyDestroyer(property => Incremental = property);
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
				RegisterBoolPropertyDestroyer(property => BothDirections = property);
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

	public EditableDoubleViewModel OffsetX
	{
		get
		{
			return m_OffsetX;
		}
		private set
		{
			if (value != null)
			{
				RegisterDoublePropertyDestroyer(property => OffsetX = property);
			}
			if (m_OffsetX != value)
			{
				EditableDoubleViewModel offsetX = m_OffsetX;
				m_OffsetX = value;
				RaisePropertyChanged("OffsetX");
				offsetX?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public EditableDoubleViewModel OffsetY
	{
		get
		{
			return m_OffsetY;
		}
		private set
		{
			if (value != null)
			{
				RegisterDoublePropertyDestroyer(property => OffsetY = property);
			}
			if (m_OffsetY != value)
			{
				EditableDoubleViewModel offsetY = m_OffsetY;
				m_OffsetY = value;
				RaisePropertyChanged("OffsetY");
				offsetY?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public EditableDoubleViewModel OffsetZ
	{
		get
		{
			return m_OffsetZ;
		}
		private set
		{
			if (value != null)
			{
				RegisterDoublePropertyDestroyer(property => OffsetZ = property);
			}
			if (m_OffsetZ != value)
			{
				EditableDoubleViewModel offsetZ = m_OffsetZ;
				m_OffsetZ = value;
				RaisePropertyChanged("OffsetZ");
				offsetZ?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public EditableBoolViewModel AutomaticallyPreviewResults
	{
		get
		{
			return m_AutomaticallyPreviewResults;
		}
		private set
		{
			if (value != null)
			{
				// Assigned last among the wrappers in the constructor, before any observer exists.
				RegisterBoolPropertyDestroyer(property => AutomaticallyPreviewResults = property);
			}
			if (m_AutomaticallyPreviewResults != value)
			{
				EditableBoolViewModel automaticallyPreviewResults = m_AutomaticallyPreviewResults;
				m_AutomaticallyPreviewResults = value;
				RaisePropertyChanged("AutomaticallyPreviewResults");
				automaticallyPreviewResults?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Unlike the other properties this setter is public, so callers outside the class can open or
	/// close the expander; the next Shape notification overwrites that choice.
	/// </summary>
	public bool RectangularSettingsAdvancedExpanderIsExpanded
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_RectangularSettingsAdvancedExpanderIsExpanded;
		}
		// MarshalAs U1 marshals the bool as one byte when it crosses to native code.
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Raises only on an actual change, so a Shape notification announces only the flags
			// that flip.
			if (m_RectangularSettingsAdvancedExpanderIsExpanded != value)
			{
				m_RectangularSettingsAdvancedExpanderIsExpanded = value;
				RaisePropertyChanged("RectangularSettingsAdvancedExpanderIsExpanded");
			}
		}
	}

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

	public bool AdjustSettingsAdvancedExpanderIsExpanded
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_AdjustSettingsAdvancedExpanderIsExpanded;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_AdjustSettingsAdvancedExpanderIsExpanded != value)
			{
				m_AdjustSettingsAdvancedExpanderIsExpanded = value;
				RaisePropertyChanged("AdjustSettingsAdvancedExpanderIsExpanded");
			}
		}
	}

	public bool OffsetFromOriginSettingsAdvancedExpanderIsExpanded
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_OffsetFromOriginSettingsAdvancedExpanderIsExpanded;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_OffsetFromOriginSettingsAdvancedExpanderIsExpanded != value)
			{
				m_OffsetFromOriginSettingsAdvancedExpanderIsExpanded = value;
				RaisePropertyChanged("OffsetFromOriginSettingsAdvancedExpanderIsExpanded");
			}
		}
	}

	private void OnSetShapeCommand(string value)
	{
		// Enum.Parse is case-sensitive and throws for a null or unknown name. A numeric string
		// such as "2" also parses, here to Spherical. The result reaches native code through the
		// Shape setter.
		Shape = (SafetyZoneShape)Enum.Parse(SafetyZoneShape.Rectangular.GetType(), value);
		GC.KeepAlive(this);
	}

	private void OnSetAxisCommand(string value)
	{
		// Same parsing rules; "Z" is sent to native as 2.
		Axis = (CylinderAxis)Enum.Parse(CylinderAxis.X.GetType(), value);
		GC.KeepAlive(this);
	}

	private void OnSetDefineWrapUsingCommand(string value)
	{
		// "MinVolume" becomes 1 on the native side; any parse failure throws before native code is
		// touched.
		DefineWrapUsing = (WrapType)Enum.Parse(WrapType.SilhouetteBoundary.GetType(), value);
		GC.KeepAlive(this);
	}

	private void OnSetAdjustByCommand(string value)
	{
		// Parsed value goes to native through AdjustBy; "Size" is 1.
		AdjustBy = (AdjustByMethod)Enum.Parse(AdjustByMethod.Position.GetType(), value);
		GC.KeepAlive(this);
	}

	private void OnSetDirectionCommand(string value)
	{
		// Parsed value goes to native through Direction; "Opposite" is 1.
		Direction = (ZoneDirection)Enum.Parse(ZoneDirection.Defined.GetType(), value);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Each observer is deleted and its pointer nulled before base cleanup, which runs
				// in finally even if a deletion throws.
				Module1.DeleteObserver(m_pShapeObserver);
				m_pShapeObserver = null;
				Module1.DeleteObserver(m_pAxisObserver);
				m_pAxisObserver = null;
				Module1.DeleteObserver(m_pDefineWrapUsingObserver);
				m_pDefineWrapUsingObserver = null;
				Module1.DeleteObserver(m_pAdjustByObserver);
				m_pAdjustByObserver = null;
				Module1.DeleteObserver(m_pDirectionObserver);
				m_pDirectionObserver = null;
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
			// The finalizer path leaves the native observers untouched and only forwards to the
			// base.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	/// <summary>
	/// Nothing is cached here: every read is a native call. The setter raises nothing itself; the
	/// change notification comes back through m_pShapeObserver.
	/// </summary>
	public unsafe SafetyZoneShape Shape
	{
		get
		{
			return (SafetyZoneShape)RawNativeModel->GetShape()->GetValue();
		}
		set
		{
			RawNativeModel->GetShape()->SetValue((int)value);
		}
	}

	public unsafe CylinderAxis Axis
	{
		get
		{
			// Same pass-through as Shape; changes are announced by m_pAxisObserver.
			return (CylinderAxis)RawNativeModel->GetAxis()->GetValue();
		}
		set
		{
			RawNativeModel->GetAxis()->SetValue((int)value);
		}
	}

	public unsafe WrapType DefineWrapUsing
	{
		get
		{
			// Native value is cast straight to WrapType, with no range check in this getter.
			return (WrapType)RawNativeModel->GetDefineWrapUsing()->GetValue();
		}
		set
		{
			RawNativeModel->GetDefineWrapUsing()->SetValue((int)value);
		}
	}

	public unsafe AdjustByMethod AdjustBy
	{
		get
		{
			// Same pass-through as Shape; changes are announced by m_pAdjustByObserver.
			return (AdjustByMethod)RawNativeModel->GetAdjustBy()->GetValue();
		}
		set
		{
			RawNativeModel->GetAdjustBy()->SetValue((int)value);
		}
	}

	public unsafe ZoneDirection Direction
	{
		get
		{
			// Same pass-through as Shape; changes are announced by m_pDirectionObserver.
			return (ZoneDirection)RawNativeModel->GetDirection()->GetValue();
		}
		set
		{
			RawNativeModel->GetDirection()->SetValue((int)value);
		}
	}
}
