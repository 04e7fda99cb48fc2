/*
 * Editor for a value of the geometry-type enum that can be set from a member name through
 * OnAssignValueCommand, built on GeometryTypeEditorBase from a native editable geometry type
 * pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop;

public class EnumEditableValueViewModel2 : GeometryTypeEditorBase
{
	private bool m_IsDisposed;

	private global::System.Windows.Input.ICommand m_AssignValueCommand;

	protected unsafe EnumEditableValueViewModel2(ISurfaceDraftManager.IEditableGeometryType* value)
		: base(value)
	{
	}

	[DisplayName("AssignValueCommand")]
	[Browsable(false)]
	public global::System.Windows.Input.ICommand AssignValueCommand => m_AssignValueCommand;

	private void DestroyAssignValueCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand assignValueCommand = m_AssignValueCommand;
		m_AssignValueCommand = null;
		RaisePropertyChanged("AssignValueCommand");
		(assignValueCommand as global::System.IDisposable)?.Dispose();
		global::System.GC.KeepAlive(this);
	}

	/// <summary>
	/// Auto-property override with its own storage, independent of any base implementation.
	/// </summary>
	public override ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType Value
	{
		get;
		set;
	}

	private void OnAssignValueCommand(string value)
	{
		// Enum.Parse is case-sensitive here and throws for null or an unknown name; a numeric
		// string such as "1" is accepted as that underlying value.
		this.Value = (ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType)global::System.Enum.Parse(ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType.Surface.GetType(), value);
		global::System.GC.KeepAlive(this);
	}

	/// <summary>
	/// Keeps its own m_IsDisposed; the base always runs on the disposing path via finally.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			try
			{
				return;
			}
			finally
			{
				base.Dispose(false);
			}
		}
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
}
