/*
 * Adds a command property and a string-to-enum assignment path to the editable geometry-type view
 * model. OnAssignValueCommand parses a member name into GeometryType and stores it through the
 * overridden Value. DestroyAssignValueCommandProperty clears the command and disposes it. Dispose
 * sets a local flag and then always hands on to the base chain.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
	public partial class AssignableValueViewModel5 : EditableValueViewModel9
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand => m_AssignValueCommand;

		private void DestroyAssignValueCommandProperty()
		{
			// The field is nulled and PropertyChanged is raised before Dispose, so a handler that
			// reads AssignValueCommand during the event gets null rather than a disposed command.
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			if (assignValueCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		public override ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse accepts a name or a number, so "Sheet" and "1" both give Sheet. An
			// unknown name throws ArgumentException and null throws ArgumentNullException. Value
			// is an auto-property in this class, so the result is held here and the base getter
			// and setter are not called.
			Value = (ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType), value);
			GC.KeepAlive(this);
		}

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
}
