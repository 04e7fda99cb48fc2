/*
 * View model whose Value lives only in the native object and is read and written through
 * RawNativeModel on every access. The constructor wires AssignValue to a handler that parses a
 * string into the flat-boundary GeometryType and writes the result through Value. Dispose forwards
 * to SurfaceFlatEditableValueBase.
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
	public class SurfaceFlatAssignableGeometryType : SurfaceFlatEditableValueBase
	{
		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		public unsafe SurfaceFlatAssignableGeometryType(ISurfaceFlatBoundaryManager.IEditableGeometryType* value)
			: base(value)
		{
			// Goes through the private setter, so the command is registered for clearing on
			// release and PropertyChanged fires for it.
			AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
		}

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

		/// <summary>
		/// No managed copy is kept: each get casts the native int to the enum, and each set writes
		/// the int back.
		/// </summary>
		public override unsafe SurfaceFlatBoundaryManagerViewModel.GeometryType Value { get { return (SurfaceFlatBoundaryManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

		private void OnAssignValueCommand(string value)
		{
			// Value's getter runs first to find the enum type. Names parse case-sensitively, and a
			// numeric string such as "1" gives the member with value 1, so SetValue receives 1.
			Value = (SurfaceFlatBoundaryManagerViewModel.GeometryType)Enum.Parse(((object)Value).GetType(), value);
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
