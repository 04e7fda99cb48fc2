/*
 * View model for an assignable geometry-type value drawn from the fill-holes dialog's
 * GeometryType. It adds an AssignValue command beside the inherited EnterKey command. Its Value
 * override keeps its own storage rather than the base field.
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
	public class AssignableGeometryTypeValue : EditableValueBase3
	{
		private ICommand m_AssignValueCommand;

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					// Each non-null set adds one more setter to the command destroyer. On release
					// each setter runs with null, which clears the command and disposes the old
					// one.
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}
				ICommand left = m_AssignValueCommand;
				if (left != (object)value)
				{
					ICommand oldValue_Disposable = left;
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					(oldValue_Disposable as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public override SurfaceFillHolesManagerViewModel.GeometryType Value { get; set; }

		private void OnAssignValueCommand(string value)
		{
			// Parses by name through the runtime enum type: "Sheet" gives Sheet (1), and an
			// unknown name throws.
			Value = (SurfaceFillHolesManagerViewModel.GeometryType)Enum.Parse(((object)Value).GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
			base.Dispose(false);
		}
	}
}
