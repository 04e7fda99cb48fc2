/*
 * Holds the shared state of one editable geometry-type field: an Enter-key command slot, a virtual
 * Value that derived editors can redirect to native storage, and state flags that cross to native
 * code as single bytes. The command setter hands RegisterCommandDestroyer a lambda that, when
 * called with null, clears the slot again. Dispose only passes its flag on to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
	public abstract class GeometryEditorBase2 : EditableGeometryTypeBase, IDisposable
	{
		private ICommand m_EnterKeyCommand;

		private SurfaceFenceManagerViewModel.GeometryType m_Value;

		protected unsafe GeometryEditorBase2(ISurfaceFenceManager.IEditableGeometryType* value)
			: base(value)
		{
		}

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get{ return m_EnterKeyCommand; }
			// Each non-null assignment adds one more setter lambda. When they all run with null,
			// the first clears the field, and the rest find it already null and change nothing.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				if (m_EnterKeyCommand != value)
				{
					// The old command is disposed only after the new one is stored and
					// PropertyChanged has fired, so listeners notified here already see the new
					// command.
					ICommand enterKeyCommand = m_EnterKeyCommand;
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					if (enterKeyCommand is IDisposable)
					{
						(enterKeyCommand as IDisposable).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public virtual SurfaceFenceManagerViewModel.GeometryType Value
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

		public unsafe bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		public unsafe bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		public unsafe bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		public unsafe bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		public unsafe bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches return at once, and base.Dispose runs in the finally with the same
			// flag.
			if (disposing)
			{
				try
				{
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				return;
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
