/*
 * Cone primitive view model layered over the geometry result base. It adds five selection and enum
 * commands, plus seven editable value sub-view-models for the base and top radii, height, angle,
 * sweep start and end, and a history option. Every member has a destroyer that sets
 * m_InPropertyDestroyer, clears the field, raises its change so bindings drop it, and then
 * disposes the old object. Two handlers turn string parameters into ConeTopDefinition and
 * ConeDirection and assign DefineConeTopBy and Direction.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels;

public partial class PrimitiveConeManagerViewModel : GeometryResultBaseViewModel
{
	/// <summary>
	/// OnEnumDefineConeTopByCommand parses these from command strings; Radius is 0 and Angle is 1,
	/// so "1" selects Angle.
	/// </summary>
	public enum ConeTopDefinition
	{
		Radius,
		Angle
	}

	/// <summary>
	/// SelectedSide is 0, OppositeSide 1 and BothSides 2; OnEnumDirectionCommand accepts either
	/// these names or their numbers.
	/// </summary>
	public enum ConeDirection
	{
		SelectedSide,
		OppositeSide,
		BothSides
	}

	private bool m_IsDisposed;

	private ICommand m_SelectRadiusBaseCommand;

	private ICommand m_SelectHeightCommand;

	private ICommand m_EnumDefineConeTopByCommand;

	private ICommand m_SelectRadiusTopCommand;

	private ICommand m_EnumDirectionCommand;

	/// <summary>
	/// Editable value sub-view-models; each is owned by this view model and disposed by its
	/// matching destroyer.
	/// </summary>
	private EditableDoubleViewModel m_RadiusBase;

	private EditableDoubleViewModel m_Height;

	private EditableDoubleViewModel m_RadiusTop;

	private EditableDoubleViewModel m_Angle;

	private EditableDoubleViewModel m_SweepAngleStart;

	private EditableDoubleViewModel m_SweepAngleEnd;

	private EditableBoolViewModel m_DoNotCreateModelHistory;

	[DisplayName("SelectRadiusBaseCommand")]
	public ICommand SelectRadiusBaseCommand => m_SelectRadiusBaseCommand;

	private void DestroySelectRadiusBaseCommandProperty()
	{
		m_InPropertyDestroyer = true;
		// The field is read into a local first, so the destroyer disposes the exact instance that
		// was published, even though the field is already null when the change event runs.
		ICommand selectRadiusBaseCommand = m_SelectRadiusBaseCommand;
		m_SelectRadiusBaseCommand = null;
		RaisePropertyChanged("SelectRadiusBaseCommand");
		if (selectRadiusBaseCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("SelectHeightCommand")]
	public ICommand SelectHeightCommand => m_SelectHeightCommand;

	private void DestroySelectHeightCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand selectHeightCommand = m_SelectHeightCommand;
		m_SelectHeightCommand = null;
		RaisePropertyChanged("SelectHeightCommand");
		if (selectHeightCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("EnumDefineConeTopByCommand")]
	public ICommand EnumDefineConeTopByCommand => m_EnumDefineConeTopByCommand;

	private void DestroyEnumDefineConeTopByCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand enumDefineConeTopByCommand = m_EnumDefineConeTopByCommand;
		m_EnumDefineConeTopByCommand = null;
		RaisePropertyChanged("EnumDefineConeTopByCommand");
		if (enumDefineConeTopByCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("SelectRadiusTopCommand")]
	public ICommand SelectRadiusTopCommand => m_SelectRadiusTopCommand;

	private void DestroySelectRadiusTopCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand selectRadiusTopCommand = m_SelectRadiusTopCommand;
		m_SelectRadiusTopCommand = null;
		RaisePropertyChanged("SelectRadiusTopCommand");
		if (selectRadiusTopCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	[DisplayName("EnumDirectionCommand")]
	public ICommand EnumDirectionCommand => m_EnumDirectionCommand;

	private void DestroyEnumDirectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand enumDirectionCommand = m_EnumDirectionCommand;
		m_EnumDirectionCommand = null;
		RaisePropertyChanged("EnumDirectionCommand");
		if (enumDirectionCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyRadiusBaseProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel radiusBase = m_RadiusBase;
		m_RadiusBase = null;
		RaisePropertyChanged("RadiusBase");
		// Sub-view-models are tested for null explicitly and then disposed through an IDisposable
		// cast. Commands, by contrast, are disposed only when they implement IDisposable.
		if (radiusBase != null)
		{
			((IDisposable)radiusBase).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyHeightProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel height = m_Height;
		m_Height = null;
		RaisePropertyChanged("Height");
		if (height != null)
		{
			((IDisposable)height).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyRadiusTopProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel radiusTop = m_RadiusTop;
		m_RadiusTop = null;
		RaisePropertyChanged("RadiusTop");
		if (radiusTop != null)
		{
			((IDisposable)radiusTop).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyAngleProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel angle = m_Angle;
		m_Angle = null;
		RaisePropertyChanged("Angle");
		if (angle != null)
		{
			((IDisposable)angle).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroySweepAngleStartProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel sweepAngleStart = m_SweepAngleStart;
		m_SweepAngleStart = null;
		RaisePropertyChanged("SweepAngleStart");
		if (sweepAngleStart != null)
		{
			((IDisposable)sweepAngleStart).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroySweepAngleEndProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel sweepAngleEnd = m_SweepAngleEnd;
		m_SweepAngleEnd = null;
		RaisePropertyChanged("SweepAngleEnd");
		if (sweepAngleEnd != null)
		{
			((IDisposable)sweepAngleEnd).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyDoNotCreateModelHistoryProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel doNotCreateModelHistory = m_DoNotCreateModelHistory;
		m_DoNotCreateModelHistory = null;
		RaisePropertyChanged("DoNotCreateModelHistory");
		if (doNotCreateModelHistory != null)
		{
			((IDisposable)doNotCreateModelHistory).Dispose();
		}
		GC.KeepAlive(this);
	}

	private void OnEnumDefineConeTopByCommand(string value)
	{
		// Boxing ConeTopDefinition.Radius and calling GetType yields typeof(ConeTopDefinition); an
		// unknown name throws ArgumentException before DefineConeTopBy is touched.
		DefineConeTopBy = (ConeTopDefinition)Enum.Parse(((object)ConeTopDefinition.Radius).GetType(), value);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// No disposed check guards this handler, so it parses and assigns Direction whenever it is
	/// invoked.
	/// </summary>
	private void OnEnumDirectionCommand(string value)
	{
		Direction = (ConeDirection)Enum.Parse(((object)ConeDirection.SelectedSide).GetType(), value);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The flag is set once; repeated Dispose calls skip it but still reach the base
				// class in the finally block.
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
				// Dispose(false) passes straight through the geometry result and command bar
				// levels to their base classes.
				base.Dispose(false);
			}
		}
	}
}
