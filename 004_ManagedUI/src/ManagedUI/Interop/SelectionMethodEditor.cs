/*
 * Concrete editor for a SelectionMethod value. It holds an assign-value command that turns a
 * member name into the enum and stores it in Value. Disposal sets its own flag and then always
 * hands over to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public partial class SelectionMethodEditor : SelectionMethodEditorBase
	{
		private bool m_IsDisposed;

		private System.Windows.Input.ICommand m_AssignValueCommand;

		private void DisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public System.Windows.Input.ICommand AssignValueCommand => m_AssignValueCommand;

		/// <summary>
		/// The field is cleared before the notification, so bindings that re-read
		/// AssignValueCommand get null. The old command is disposed only after that.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand command = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		public override ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// The enum type is taken from the Entity member. A name such as "Entity" parses to
			// that member, and an unknown name makes Enum.Parse throw ArgumentException.
			Value = (ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod)Enum.Parse(ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod.Entity.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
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
