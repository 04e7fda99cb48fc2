/*
 * Binds the spiral dialog to a native spiral manager. The constructor wraps each numeric setting
 * the manager returns in an EditableDoubleViewModel and watches the manager's direction model so
 * Direction changes raise PropertyChanged. It also builds commands that call the manager through
 * RawNativeModel. Direction reads and writes the native value as an int cast to SpiralDirection.
 * Dispose(true) deletes the direction observer and disposes the seven editable values, then the
 * base classes reset and release the native manager and its model observer.
 */
using System;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.Interop;

namespace ZENVEVEL.Interop;

public partial class WireframeSpiralManagerViewModel : DialogViewModelBase11
{
	public enum SpiralDirection
	{
		/// <summary>
		/// Counterclockwise is 0 and Clockwise is 1; these are the ints written to and read from
		/// the native direction value.
		/// </summary>
		Counterclockwise,
		Clockwise
	}

	private ICommand m_ReselectBasePointCommand;

	private ICommand m_SelectHeightCommand;

	private ICommand m_SetDirectionCommand;

	private EditableDoubleViewModel m_Height;

	private EditableDoubleViewModel m_Revolutions;

	private EditableDoubleViewModel m_Radius;

	private EditableDoubleViewModel m_VerticalPitchInitial;

	private EditableDoubleViewModel m_VerticalPitchFinal;

	private EditableDoubleViewModel m_HorizontalPitchInitial;

	private EditableDoubleViewModel m_HorizontalPitchFinal;

	private bool m_IsDisposed;

	/// <summary>
	/// Created in the constructor, deleted in Dispose(true) and then set to null.
	/// </summary>
	private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

	/// <summary>
	/// The dialog's values are the manager's own: each editable view model reads and sets one,
	/// and an observer of its direction raises its change here.
	/// </summary>
	public unsafe WireframeSpiralManagerViewModel(IWireframeSpiralManager* manager)
		: base(manager)
	{
		Height = new EditableDoubleViewModel(manager->GetHeight());
		Revolutions = new EditableDoubleViewModel(manager->GetRevolutions());
		Radius = new EditableDoubleViewModel(manager->GetRadius());
		VerticalPitchInitial = new EditableDoubleViewModel(manager->GetVerticalPitchInitial());
		VerticalPitchFinal = new EditableDoubleViewModel(manager->GetVerticalPitchFinal());
		HorizontalPitchInitial = new EditableDoubleViewModel(manager->GetHorizontalPitchInitial());
		HorizontalPitchFinal = new EditableDoubleViewModel(manager->GetHorizontalPitchFinal());
		// Unlike the base observer on the whole model, this one watches only the direction
		// sub-model and names Direction, so bindings re-read just that property.
		m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
		// Each lambda reads RawNativeModel when the command executes, not when it is built, and
		// ignores the command parameter.
		ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
		SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
		SetDirectionCommand = new DelegateCommand<string>(OnSetDirectionCommand);
	}

	/// <summary>
	/// Being private, this does not replace ViewModelBase5's OnDestroy. Dispose here calls this
	/// one, and base.Dispose then runs the base one.
	/// </summary>
	private void OnDestroy()
	{
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
		((IDisposable)m_Height)?.Dispose();
		((IDisposable)m_Revolutions)?.Dispose();
		((IDisposable)m_Radius)?.Dispose();
		((IDisposable)m_VerticalPitchInitial)?.Dispose();
		((IDisposable)m_VerticalPitchFinal)?.Dispose();
		((IDisposable)m_HorizontalPitchInitial)?.Dispose();
		((IDisposable)m_HorizontalPitchFinal)?.Dispose();
		GC.KeepAlive(this);
	}

	private void OnFinalize()
	{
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

	public ICommand SelectHeightCommand
	{
		get
		{
			return m_SelectHeightCommand;
		}
		set
		{
			m_SelectHeightCommand = value;
		}
	}

	public ICommand SetDirectionCommand
	{
		get
		{
			return m_SetDirectionCommand;
		}
		set
		{
			m_SetDirectionCommand = value;
		}
	}

	public EditableDoubleViewModel Height
	{
		get
		{
			return m_Height;
		}
		set
		{
			m_Height = value;
		}
	}

	public EditableDoubleViewModel Revolutions
	{
		get
		{
			return m_Revolutions;
		}
		set
		{
			m_Revolutions = value;
		}
	}

	public EditableDoubleViewModel Radius
	{
		get
		{
			return m_Radius;
		}
		set
		{
			m_Radius = value;
		}
	}

	public EditableDoubleViewModel VerticalPitchInitial
	{
		get
		{
			return m_VerticalPitchInitial;
		}
		set
		{
			m_VerticalPitchInitial = value;
		}
	}

	public EditableDoubleViewModel VerticalPitchFinal
	{
		get
		{
			return m_VerticalPitchFinal;
		}
		set
		{
			m_VerticalPitchFinal = value;
		}
	}

	public EditableDoubleViewModel HorizontalPitchInitial
	{
		get
		{
			return m_HorizontalPitchInitial;
		}
		set
		{
			m_HorizontalPitchInitial = value;
		}
	}

	public EditableDoubleViewModel HorizontalPitchFinal
	{
		get
		{
			return m_HorizontalPitchFinal;
		}
		set
		{
			m_HorizontalPitchFinal = value;
		}
	}

	private void OnSetDirectionCommand(string value)
	{
		// Enum.Parse matches names case-sensitively and also accepts numbers. Both "Clockwise" and
		// "1" give Clockwise (1), which the setter writes as SetValue(1). An unknown name throws
		// ArgumentException and null throws ArgumentNullException.
		SpiralDirection direction = (SpiralDirection)Enum.Parse(typeof(SpiralDirection), value);
		Direction = direction;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The direction observer is deleted before the base class resets the manager
				// handle, while the direction model it watches is still held.
				Module1.DeleteObserver(m_pDirectionObserver);
				m_pDirectionObserver = null;
				OnDestroy();
				// The return still runs the finally block, so base.Dispose(true) follows even if
				// deleting the observer or disposing a child throws.
				return;
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		try
		{
		}
		finally
		{
			base.Dispose(disposing: false);
		}
	}

	public unsafe SpiralDirection Direction
	{
		get
		{
			// A native value other than 0 or 1 still casts without error, yielding an unnamed
			// SpiralDirection value.
			return (SpiralDirection)RawNativeModel->GetDirection()->GetValue();
		}
		set
		{
			RawNativeModel->GetDirection()->SetValue((int)value);
		}
	}
}
