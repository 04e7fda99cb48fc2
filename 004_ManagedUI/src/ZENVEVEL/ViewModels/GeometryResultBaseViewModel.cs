/*
 * Adds result geometry type and axis direction commands on top of the cone command bar. String
 * command parameters are parsed into the nested enums and written to ResultGeometryType or
 * ResultAxisDirection, but only until this level is disposed. The RaisePropertyChanged override
 * fans a DefaultGeomType change out to the three radio-button row properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels;

public partial class GeometryResultBaseViewModel : CommandBarViewModel
{
	public enum GeometryType
	{
		Solid,
		Surface,
		Mesh
	}

	public enum AxisDirection
	{
		X,
		Y,
		Z,
		Vector
	}

	private bool m_IsDisposed;

	private ICommand m_SetResultGeometryTypeCommand;

	private ICommand m_ReselectBasePointCommand;

	private ICommand m_SetResultAxisDirectionCommand;

	private ICommand m_DefineVectorCommand;

	protected unsafe GeometryResultBaseViewModel(IPrimitiveConeManager* manager)
		: base(manager)
	{
	}

	public override void RaisePropertyChanged(string propertyName)
	{
		base.RaisePropertyChanged(propertyName);
		// A DefaultGeomType change raises the base event once for itself and then once for each of
		// the three row names. Each of those re-enters this override, finds its name absent from
		// the list, and stops, so the recursion is one level deep.
		List<string> list = new List<string>();
		list.Add("DefaultGeomType");
		if (list.Contains(propertyName))
		{
			RaisePropertyChanged("SolidRadioButtonGridRow");
			RaisePropertyChanged("SurfaceRadioButtonGridRow");
			RaisePropertyChanged("MeshRadioButtonGridRow");
		}
	}

	public ICommand SetResultGeometryTypeCommand
	{
		get
		{
			return m_SetResultGeometryTypeCommand;
		}
		set
		{
			m_SetResultGeometryTypeCommand = value;
		}
	}

	public ICommand ReselectBasePointCommand
	{
		get
		{
			return m_ReselectBasePointCommand;
		}
		set
		{
			m_ReselectBasePointCommand = value;
		}
	}

	public ICommand SetResultAxisDirectionCommand
	{
		get
		{
			return m_SetResultAxisDirectionCommand;
		}
		set
		{
			m_SetResultAxisDirectionCommand = value;
		}
	}

	public ICommand DefineVectorCommand
	{
		get
		{
			return m_DefineVectorCommand;
		}
		set
		{
			m_DefineVectorCommand = value;
		}
	}

	private void OnSetResultGeometryTypeCommand(string value)
	{
		if (m_IsDisposed)
		{
			return;
		}
		// Enum.Parse takes a member name or a numeric string: "Surface" and "1" both give Surface,
		// and an unknown name throws ArgumentException.
		GeometryType geometryType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
		ResultGeometryType = geometryType;
	}

	private void OnSetResultAxisDirectionCommand(string value)
	{
		if (m_IsDisposed)
		{
			return;
		}
		AxisDirection axisDirection = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
		ResultAxisDirection = axisDirection;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
