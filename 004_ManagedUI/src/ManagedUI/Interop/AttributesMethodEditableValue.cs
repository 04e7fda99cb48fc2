/*
 * Holds one editable attribute-method value for the UI. The `AssignValueCommand` handler turns a
 * string into an `AttributesMethod` and stores it in `Value`. `DestroyAssignValueCommandProperty`
 * drops the command: it clears the field, notifies bindings, then disposes the old command.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ManagedUI.Interop
{
	public partial class AttributesMethodEditableValue : EditableValueBase6
	{
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path sets this class's own flag; both paths forward to the base
			// class with the same argument.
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

		bool m_IsDisposed;

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_AssignValueCommand;
			m_AssignValueCommand = null;
			// The notification goes out before disposal, so a binding that re-reads the property
			// gets null instead of a disposed command.
			RaisePropertyChanged("AssignValueCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// This auto-property keeps its own storage, so reads and writes through it bypass the base
		/// class's `m_Value` field.
		/// </summary>
		public override ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod Value
		{
			get;set;
		}

		private void OnAssignValueCommand(string value)
		{
			// `Enum.Parse` with the enum type taken from a boxed `Current`: "Original" yields
			// Original (1), and "1" does too. An unknown name throws `ArgumentException`, and the
			// match is case-sensitive.
			Value = (ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)Enum.Parse(((object)(ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)(object)ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod.Current).GetType(), value);
			GC.KeepAlive(this);
		}

		System.Windows.Input.ICommand m_AssignValueCommand;
	}
}
