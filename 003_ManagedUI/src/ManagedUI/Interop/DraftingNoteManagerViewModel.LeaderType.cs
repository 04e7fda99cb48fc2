/*
 * Builds the leader type view models on NativeLeaderTypeViewModelBase. NativeLeaderTypeHandle
 * yields the host IEditableLeaderType pointer. LeaderTypeModelBase adds the EnterKey command slot
 * and status flags, and LeaderTypeModel reads and writes Value straight through RawNativeModel and
 * can set it from a string through AssignValueCommand. Disposal runs down the chain to the base,
 * which clears registered commands before it releases the handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM.Commands;

#region Helper Classes

public sealed unsafe partial class NativeLeaderTypeHandle : IDisposable
{
	/// <summary>
	/// The first field of this block is the IEditableLeaderType pointer; get and op_MemberSelection
	/// dereference pPtr to read it.
	/// </summary>
	private NativeLayouts.NativeBlob010* pPtr;

	#region Properties
	public IDraftingNoteManager.IEditableLeaderType* @get()
	{
		IDraftingNoteManager.IEditableLeaderType* ret = *(IDraftingNoteManager.IEditableLeaderType**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public IDraftingNoteManager.IEditableLeaderType* op_MemberSelection()
	{
		IDraftingNoteManager.IEditableLeaderType* ret = *(IDraftingNoteManager.IEditableLeaderType**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}

	#endregion

	#region Functions
	public void reset()
	{
		// NativeLeaderTypeViewModelBase calls this while unregistering, before it disposes the
		// handle.
		Module1.ResetLeaderTypeHandle(pPtr);
		GC.KeepAlive(this);
	}
	#endregion

	#region IDisposable Implementation

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion
}

#endregion // Helper Classes

namespace ManagedUI.Interop
{
	/// <summary>
	/// Handle, observer and teardown order come from NativeLeaderTypeViewModelBase. Value here
	/// stays field-backed until LeaderTypeModel overrides it.
	/// </summary>
	public abstract class LeaderTypeModelBase : global::ManagedUI.Interop.NativeLeaderTypeViewModelBase, IDisposable
	{
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType m_Value;

		protected unsafe LeaderTypeModelBase(global::IDraftingNoteManager.IEditableLeaderType* value)
			: base(value)
		{
		}

		#region Properties
		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
			private set 
			{
				// Repeat assignments of the same non-null command each add another setter to the
				// base's command destroyer. A null assignment adds none.
				if (value != null)
					RegisterCommandDestroyer((cmdDestroyer) => { this.EnterKeyCommand = cmdDestroyer; });
				System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
				if (oldValue != value)
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					if (oldValue is IDisposable)
						((IDisposable)oldValue).Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		/// <summary>
		/// Plain auto-properties: changing them raises no PropertyChanged.
		/// </summary>
		public Boolean IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion //~ Properties

		#region IDisposable Implementation

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try 
				{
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
		#endregion
	}

	/// <summary>
	/// Ties Value to the host object and exposes AssignValueCommand for setting it from text.
	/// </summary>
	public class LeaderTypeModel : global::ManagedUI.Interop.LeaderTypeModelBase
	{
		#region Command Functions

		private System.Windows.Input.ICommand m_AssignValueCommand;
		[DisplayName("AssignValue")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
			private set 
			{
				if (value != null)
					RegisterCommandDestroyer((cmdDestroyer) => { this.AssignValueCommand = cmdDestroyer; });
				System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
				if (oldValue != value)
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					if (oldValue is IDisposable)
						((IDisposable)oldValue).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe LeaderTypeModel(global::IDraftingNoteManager.IEditableLeaderType* value)
			: base(value)
		{
			// Going through the private setter registers the command for teardown and raises
			// PropertyChanged("AssignValueCommand").
			AssignValueCommand = new DelegateCommand<String>(OnAssignValueCommand);
		}

		/// <summary>
		/// Read and set on the host's value, so m_Value in the base class is no longer read or
		/// written through Value.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType Value
		{
			get { return (ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType)RawNativeModel->Value.GetValue(); }
			// The int cast passes the enum's underlying number unchanged. No notification is
			// raised here; only the base observer callback raises PropertyChanged("Value").
			set { RawNativeModel->Value.SetValue((int)value); }
		}

		private void OnAssignValueCommand(String value)
		{
			// Names are matched case-sensitively, and numeric text is accepted even when no member
			// has that value. A null argument throws ArgumentNullException, and an empty or
			// unknown name throws ArgumentException.
			this.Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType)Enum.Parse(typeof(ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType), value);
			GC.KeepAlive(this);
		}
		#endregion
		#region IDisposable Implementation

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try 
				{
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
		#endregion
	}
}
