/*
 * Concrete push/pull editor model that keeps Value in its own auto-property, sets it by parsing a
 * command's string argument into the enum, and can tear down its assign command. Disposal only
 * hands off to the base chain, which detaches the value observers and releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
	public partial class IncrementalPushPullMethodModel : PushPullMethodViewModel
	{
		
		#region Fields
		
		private bool m_IsDisposed;
		
		private ICommand m_AssignValueCommand;

		#endregion

		#region Properties
		
		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}
		
		/// <summary>
		/// Sets the shared m_InPropertyDestroyer flag first, then clears the field before raising
		/// the change, so handlers that re-read AssignValueCommand see null. The old command is
		/// disposed only after that notification.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// This override has its own storage, so every read and write through Value on this type
		/// bypasses the base class field, including the read in the base DebuggerDisplay.
		/// </summary>
		public override ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod Value { get; set; }
		
		/// <summary>
		/// Enum.Parse is case-sensitive and also accepts numeric text, so "2" sets value 2 even
		/// with no matching member. A null or unknown name throws before Value is assigned, which
		/// leaves Value unchanged.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
			Value = (ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod)Enum.Parse(typeof(ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod), value);
			GC.KeepAlive(this);
		}
		
		#endregion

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
