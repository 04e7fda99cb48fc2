/*
 * Binds an editable geometry-type field to its native value. Value converts between the
 * GeometryType enum and the native integer. An AssignValue command parses an enum name and writes
 * it through Value. The constructor stores the command through the private setter, which registers
 * a lambda that can later set it back to null and dispose it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
	public class GeometryTypeEditor2 : GeometryEditorBase2
	{
		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		public unsafe GeometryTypeEditor2(ISurfaceFenceManager.IEditableGeometryType* value)
			: base(value)
		{
			AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
		}

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get{ return m_AssignValueCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}
				if (m_AssignValueCommand != value)
				{
					ICommand assignValueCommand = m_AssignValueCommand;
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					if (assignValueCommand is IDisposable)
					{
						(assignValueCommand as IDisposable).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The cast does not check the range, so a native value outside 0–2 comes back as an
		/// unnamed GeometryType.
		/// </summary>
		public override unsafe SurfaceFenceManagerViewModel.GeometryType Value { get { return (SurfaceFenceManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here. "Mesh" gives GeometryType.Mesh, stored natively
			// as 2. An unknown name throws ArgumentException and null throws
			// ArgumentNullException, both before Value is written.
			Value = (SurfaceFenceManagerViewModel.GeometryType)Enum.Parse(SurfaceFenceManagerViewModel.GeometryType.Surface.GetType(), value);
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
