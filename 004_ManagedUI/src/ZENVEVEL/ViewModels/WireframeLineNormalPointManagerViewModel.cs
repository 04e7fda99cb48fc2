/*
 * Builds on DialogCommandsViewModel3 with handlers that pick which point is being edited and flip
 * the offset direction, together with three editable flags (ContactPoint, EndPoint, Modify) and an
 * editable length. RaisePropertyChanged is overridden so that a NumberSelected change also
 * announces EnableReselect. The handlers turn string parameters into enum values and assign them
 * to CurrentlyEditing and Direction. The destroyers and Dispose keep the same clear, notify,
 * dispose order as the base class.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels;

public partial class WireframeLineNormalPointManagerViewModel : DialogCommandsViewModel3
{
	private bool m_IsDisposed = false;

	private ICommand m_SetCurrentlyEditingCommand;

	private ICommand m_FlipCommand;

	private EditableBoolViewModel m_ContactPoint;

	private EditableBoolViewModel m_EndPoint;

	private EditableBoolViewModel m_Modify;

	private EditableDoubleViewModel m_Length;

	public override void RaisePropertyChanged(string propertyName)
	{
		base.RaisePropertyChanged(propertyName);
		// The nested call re-enters this override with "EnableReselect". That name does not match,
		// so the chain stops after one extra event.
		if (propertyName == "NumberSelected")
		{
			RaisePropertyChanged("EnableReselect");
		}
	}

	[DisplayName("SetCurrentlyEditingCommand")]
	public ICommand SetCurrentlyEditingCommand => m_SetCurrentlyEditingCommand;

	private void DestroySetCurrentlyEditingCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand setCurrentlyEditingCommand = m_SetCurrentlyEditingCommand;
		m_SetCurrentlyEditingCommand = null;
		RaisePropertyChanged("SetCurrentlyEditingCommand");
		(setCurrentlyEditingCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("FlipCommand")]
	public ICommand FlipCommand => m_FlipCommand;

	private void DestroyFlipCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand flipCommand = m_FlipCommand;
		m_FlipCommand = null;
		RaisePropertyChanged("FlipCommand");
		(flipCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyContactPointProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel contactPoint = m_ContactPoint;
		m_ContactPoint = null;
		RaisePropertyChanged("ContactPoint");
		((IDisposable)contactPoint)?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyEndPointProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel endPoint = m_EndPoint;
		m_EndPoint = null;
		RaisePropertyChanged("EndPoint");
		((IDisposable)endPoint)?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyModifyProperty()
	{
		m_InPropertyDestroyer = true;
		EditableBoolViewModel modify = m_Modify;
		m_Modify = null;
		RaisePropertyChanged("Modify");
		((IDisposable)modify)?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyLengthProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel length = m_Length;
		m_Length = null;
		RaisePropertyChanged("Length");
		((IDisposable)length)?.Dispose();
		GC.KeepAlive(this);
	}

	private void OnSetCurrentlyEditingCommand(string value)
	{
		// A null parameter is ignored and leaves CurrentlyEditing unchanged.
		if (value != null)
		{
			PointToEdit pointToEdit = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
			// This toggles the value. Parsing "Point" yields None while CurrentlyEditing is Point,
			// and yields Point while it is None. "None" always yields None. Enum.Parse here is
			// case-sensitive and throws ArgumentException for an unknown name.
			CurrentlyEditing = pointToEdit != CurrentlyEditing ? pointToEdit : PointToEdit.None;
		}
	}

	private void OnFlipCommand(string value)
	{
		// A null value makes Enum.Parse throw ArgumentNullException. Numeric strings also parse,
		// so "2" gives Both.
		Direction = (OffsetDirection)Enum.Parse(typeof(OffsetDirection), value);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The flag changes only on the first disposing call, while base.Dispose(true) runs
				// on every call.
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
			base.Dispose(false);
		}
	}

	public enum OffsetDirection
	{
		Normal,
		ReverseNormal,
		Both
	}

	/// <summary>
	/// Point is 0 and None is 1, so default(PointToEdit) is Point, not None.
	/// </summary>
	public enum PointToEdit
	{
		Point,
		None
	}
}
