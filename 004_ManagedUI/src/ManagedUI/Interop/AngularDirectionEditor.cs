/*
 * Concrete editor for an angular-direction value. AssignValueCommand carries a string, which
 * OnAssignValueCommand parses into the enum and stores in Value, and
 * DestroyAssignValueCommandProperty tears that command down. Dispose marks this level as disposed
 * and then always defers to the base class, which releases the observers and native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
	public partial class AngularDirectionEditor : AngularDirectionEditorBase
	{
		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = this.m_AssignValueCommand;
			// The field is cleared before the change notification, so listeners that re-read
			// AssignValueCommand already see null.
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = assignValueCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Value is overridden with its own auto-implemented storage, so every read through the
		/// virtual Value, including the base DebuggerDisplay, sees this storage.
		/// </summary>
		public override DraftingSmartDimensionsManagerViewModel.AngularDirection Value { get; set; }

		private void OnAssignValueCommand(string value)
		{
			// Parses by member name into the enum type taken from Sweep1, so "Sweep1" yields
			// AngularDirection.Sweep1. An unknown name throws ArgumentException and leaves Value
			// unchanged.
			Value = (DraftingSmartDimensionsManagerViewModel.AngularDirection)Enum.Parse(DraftingSmartDimensionsManagerViewModel.AngularDirection.Sweep1.GetType(), value);
			GC.KeepAlive(this);
		}

		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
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
					// Sits in a finally, so the base disposal runs even if marking this level
					// throws.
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
