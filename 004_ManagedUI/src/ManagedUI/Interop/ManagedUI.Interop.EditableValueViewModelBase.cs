/*
 * Base view model for one editable value of the geometry-type enum, exposing state flags, command
 * slots and standard and recent value collections for binding. Two readonly native observers are
 * torn down on Dispose: each is first detached through Module1, then reset, and their handles are
 * disposed only after the base class has released its own native model and observer. Derived
 * classes supply AddCollectionValue and RemoveCollectionValue to add or remove a collection entry
 * given a native value pointer.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop;

[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableValueViewModelBase : ObservableViewModelBase, global::System.IDisposable
{
	private bool m_IsDisposed;

	private ICommand m_EnterKeyCommand;

	private ICommand m_DeleteCommand;

	private SurfaceDraftManagerViewModel.GeometryType m_Value;

	private ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> m_StandardValues;

	private ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> m_RecentValues;

	private readonly NativeValueObserver2 m_spStandardValuesObserver;

	private readonly NativeValueObserver2 m_spRecentValuesObserver;

	/// <summary>
	/// Runs at most once: the m_IsDisposed flag set at the end makes any later call return
	/// immediately.
	/// </summary>
	private unsafe void ReleaseObservers()
	{
		if (m_IsDisposed)
		{
			return;
		}
		// Each observer is detached while it still holds its pointer, and only then reset.
		Module1.DetachValueObserver(m_spStandardValuesObserver.op_MemberSelection());
		m_spStandardValuesObserver.reset();
		Module1.DetachValueObserver(m_spRecentValuesObserver.op_MemberSelection());
		m_spRecentValuesObserver.reset();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	[Category("EditableValue")]
	[DisplayName("EnterKeyCommand")]
	public ICommand EnterKeyCommand => m_EnterKeyCommand;

	/// <summary>
	/// Sets the shared m_InPropertyDestroyer flag, clears the field and raises the change before
	/// disposing the old command, so bindings see null first; commands that are not IDisposable are
	/// simply dropped.
	/// </summary>
	private void DestroyEnterKeyCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand enterKeyCommand = m_EnterKeyCommand;
		m_EnterKeyCommand = null;
		RaisePropertyChanged("EnterKeyCommand");
		(enterKeyCommand as IDisposable)?.Dispose();
		GC.KeepAlive(this);
	}

	[DisplayName("DeleteCommand")]
	[Category("EditableValue")]
	public ICommand DeleteCommand => m_DeleteCommand;

	/// <summary>
	/// The setter stores without raising PropertyChanged; overrides may replace this storage
	/// entirely.
	/// </summary>
	[Category("EditableValue")]
	public virtual SurfaceDraftManagerViewModel.GeometryType Value
	{
		get
		{
			return m_Value;
		}
		set
		{
			m_Value = value;
		}
	}

	[Category("EditableValue")]
	public bool IsEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool IsHardLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool IsSoftLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool HasSyntaxError
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool HasValue
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> StandardValues
	{
		get
		{
			return m_StandardValues;
		}
		set
		{
			m_StandardValues = value;
		}
	}

	[Category("EditableValue")]
	public bool UseRecentValues
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public bool CanRemoveRecentValues
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[Category("EditableValue")]
	public ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> RecentValues
	{
		get
		{
			return m_RecentValues;
		}
		set
		{
			m_RecentValues = value;
		}
	}

	protected abstract unsafe void AddCollectionValue(ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock116* spValue);

	protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SurfaceDraftManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock116* spValue);

	/// <summary>
	/// For a Value of Sheet the debugger shows {Sheet}.
	/// </summary>
	protected virtual string DebuggerDisplay
	{
		get
		{
			string result = "{" + Value.ToString() + "}";
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// The finalizer path only forwards to the base. The disposing path releases the observers,
	/// then the base, then the recent and standard observer handles, each step in a finally so a
	/// throw in one still runs the rest.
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
			ReleaseObservers();
		}
		finally
		{
			try
			{
				base.Dispose(true);
			}
			finally
			{
				try
				{
					((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
				}
				finally
				{
					((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
				}
			}
		}
	}
}
