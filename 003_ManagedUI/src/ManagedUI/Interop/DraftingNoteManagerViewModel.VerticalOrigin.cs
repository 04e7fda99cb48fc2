/*
 * Builds the vertical origin view models on DraftingNoteModelBase from an IEditableEnum pointer.
 * VerticalOriginModelBase adds the EnterKey command slot and status flags. VerticalOriginModel
 * maps Value to the host enum through RawNativeModel and sets it from a string through
 * AssignValueCommand. Both Dispose overrides only forward to the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
	/// <summary>
	/// Unlike the arrowhead and leader types, this takes an IEditableEnum pointer and inherits from
	/// DraftingNoteModelBase.
	/// </summary>
	public abstract class VerticalOriginModelBase : global::ManagedUI.Interop.DraftingNoteModelBase, IDisposable
	{
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin m_Value;

		protected unsafe VerticalOriginModelBase(IEditableEnum* value)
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
				// Registers a setter through RegisterCommandDestroyer on every non-null
				// assignment, including a repeat of the same command. Null registers nothing.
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
		public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		/// <summary>
		/// Plain auto-properties that raise no PropertyChanged when set.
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

	public class VerticalOriginModel : global::ManagedUI.Interop.VerticalOriginModelBase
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

		public unsafe VerticalOriginModel(IEditableEnum* value)
			: base(value)
		{
			// Assigning through the private setter registers the command and raises
			// PropertyChanged("AssignValueCommand").
			AssignValueCommand = new DelegateCommand<String>(OnAssignValueCommand);
		}

		/// <summary>
		/// Read and set on the host's value, so the base field-backed m_Value is bypassed.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin Value
		{
			// Here GetValue and SetValue are called on RawNativeModel directly, with no Value
			// member in between. The int cast keeps the enum's underlying number, and the setter
			// raises no notification itself.
			get { return (ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin)RawNativeModel->GetValue(); }
			set { RawNativeModel->SetValue((int)value); }
		}

		private void OnAssignValueCommand(String value)
		{
			// Enum.Parse matches names case-sensitively and accepts numeric text, so "3" gives
			// (VerticalOrigin)3 whether or not a member has that value. Null or unknown text
			// throws.
			this.Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin)Enum.Parse(typeof(ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin), value);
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
