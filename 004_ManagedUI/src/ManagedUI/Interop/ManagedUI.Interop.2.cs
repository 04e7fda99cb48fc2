/*
 * Holds an editable arrowhead-style value for UI binding, together with state flags, commands and
 * observable collections of standard and recent values. EditableValueBase8 owns two observers and
 * releases them in a fixed order on Dispose(true): ReleaseObservers detaches and resets them, then
 * the base dispose runs, then the recent-values observer is disposed, then the standard-values
 * observer. Subclasses decide how a value reached through a native pointer is added to or removed
 * from a collection. AssignableValueEditor keeps its own Value storage, sets it from a command
 * string, and marks itself disposed before handing cleanup to the base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop;

/// <summary>
/// The nq specifier drops the surrounding quotes, so a Value of Wedge shows in the debugger as
/// {Wedge}.
/// </summary>
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableValueBase8 : PropertyChangedBase, IDisposable
{
	/// <summary>
	/// Guards ReleaseObservers so the detach and reset calls run at most once per instance, even if
	/// Dispose(true) is called again.
	/// </summary>
	private bool m_IsDisposed;

	private ICommand m_EnterKeyCommand;

	private ICommand m_DeleteCommand;

	[System.ComponentModel.Category("EditableValue")]
	[System.ComponentModel.DisplayName("EnterKeyCommand")]
	public ICommand EnterKeyCommand => m_EnterKeyCommand;

	/// <summary>
	/// The field is cleared and the change is raised before the old command is disposed, so
	/// listeners that read EnterKeyCommand get null rather than a disposed command. GC.KeepAlive
	/// keeps this instance reachable until every step has run.
	/// </summary>
	private void DestroyEnterKeyCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand enterKeyCommand = m_EnterKeyCommand;
		m_EnterKeyCommand = null;
		RaisePropertyChanged("EnterKeyCommand");
		(enterKeyCommand as IDisposable)?.Dispose();
		System.GC.KeepAlive(this);
	}

	[System.ComponentModel.Category("EditableValue")]
	[System.ComponentModel.DisplayName("DeleteCommand")]
	public ICommand DeleteCommand => m_DeleteCommand;

	/// <summary>
	/// Backing store for the base Value accessors only; a subclass that overrides Value with its
	/// own storage leaves this field unchanged.
	/// </summary>
	private ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle m_Value;

	/// <summary>
	/// MarshalAs U1 marshals each of these bools as one byte instead of the default four-byte form.
	/// </summary>
	[System.ComponentModel.Category("EditableValue")]
	public bool IsEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool IsHardLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool IsSoftLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool HasSyntaxError
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool HasValue
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle Value
	{
		get
		{
			return this.m_Value;
		}
		set
		{
			this.m_Value = value;
		}
	}

	private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> m_StandardValues;

	[System.ComponentModel.Category("EditableValue")]
	public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> StandardValues
	{
		get
		{
			return this.m_StandardValues;
		}
		set
		{
			this.m_StandardValues = value;
		}
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool UseRecentValues
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	[System.ComponentModel.Category("EditableValue")]
	public bool CanRemoveRecentValues
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> m_RecentValues;

	[System.ComponentModel.Category("EditableValue")]
	public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> RecentValues
	{
		get
		{
			return this.m_RecentValues;
		}
		set
		{
			this.m_RecentValues = value;
		}
	}

	/// <summary>
	/// Readonly, so the same two observers stay with the instance for its whole life;
	/// ReleaseObservers resets them, and Dispose(true) disposes them last.
	/// </summary>
	private readonly ValueObserver2 m_spStandardValuesObserver;

	private readonly ValueObserver2 m_spRecentValuesObserver;

	protected virtual string DebuggerDisplay => "{" + Value + "}";

	/// <summary>
	/// Every step sits inside a finally, so a throw in one step does not stop the later ones. Only
	/// disposing equal to false skips the observer cleanup and goes straight to the base.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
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
						((IDisposable)m_spRecentValuesObserver).Dispose();
					}
					finally
					{
						((IDisposable)m_spStandardValuesObserver).Dispose();
					}
				}
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	/// <summary>
	/// Called only from Dispose(true), before the base dispose and before the observers themselves
	/// are disposed.
	/// </summary>
	private unsafe void ReleaseObservers()
	{
		if (m_IsDisposed)
		{
			return;
		}
		// Each observer is handed to DetachEditableValueBase8Observer before it is reset, standard values first and then
		// recent values. Keep this pairing, because reset runs on the same observer right after.
		global::Module1.DetachEditableValueBase8Observer(m_spStandardValuesObserver.op_MemberSelection());
		m_spStandardValuesObserver.reset();
		global::Module1.DetachEditableValueBase8Observer(m_spRecentValuesObserver.op_MemberSelection());
		m_spRecentValuesObserver.reset();
		// This sets the flag once. Running the method again returns before the calls above.
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	private void ReleaseUnmanaged()
	{
	}

	/// <summary>
	/// The two abstract hooks let a subclass choose how the value behind spValue enters or leaves
	/// the given collection.
	/// </summary>
	protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> collection, global::NativeInterop.OpaqueBlock86* spValue);

	protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle> collection, global::NativeInterop.OpaqueBlock86* spValue);
}


public partial class AssignableValueEditor : EditableValueBase8
{
	/// <summary>
	/// This auto-property has its own storage, so reads and writes through this type bypass the
	/// base m_Value field. DebuggerDisplay reads this override.
	/// </summary>
	public override ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle Value { get; set; }

	private bool m_IsDisposed;

	private ICommand m_AssignValueCommand;

	[System.ComponentModel.DisplayName("AssignValueCommand")]
	[System.ComponentModel.Browsable(false)]
	public ICommand AssignValueCommand => m_AssignValueCommand;

	private void OnAssignValueCommand(string value)
	{
		// Enum.Parse maps a member name to its value, for example "Wedge" to ArrowheadStyle.Wedge.
		// A name that is not in the enum throws ArgumentException, and null throws
		// ArgumentNullException. The cast of Wedge only supplies the enum type.
		Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)Enum.Parse(((ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle.Wedge).GetType(), value);
	}

	/// <summary>
	/// Sets the flag at most once; calling this again does nothing.
	/// </summary>
	private void MarkDisposed()
	{
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	private void ReleaseUnmanaged()
	{
	}

	/// <summary>
	/// Uses the same order as DestroyEnterKeyCommandProperty: clear the field, raise the change,
	/// then dispose the old command.
	/// </summary>
	private void DestroyAssignValueCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand assignValueCommand = m_AssignValueCommand;
		m_AssignValueCommand = null;
		RaisePropertyChanged("AssignValueCommand");
		(assignValueCommand as IDisposable)?.Dispose();
		System.GC.KeepAlive(this);
	}

	/// <summary>
	/// The flag is set first, and base.Dispose(true) runs in the finally, so the base release of
	/// the observers still takes place.
	/// </summary>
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
			base.Dispose(false);
		}
	}
}
