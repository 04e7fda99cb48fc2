/*
 * Wraps a native editable original-surface-method value as a bindable view model. Value converts
 * between the host's int and the OriginalSurfaceMethod enum, and AssignValueCommand lets a view
 * set that value by enum name.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
	public class FilletToPlaneOriginalSurfaceMethodValue : EditableValueBaseViewModel
	{
		private ICommand m_AssignValueCommand;

		protected unsafe FilletToPlaneOriginalSurfaceMethodValue(ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* value)
			: base(value)
		{
			this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
		}

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					// Registers a callback with the base that assigns whatever command it is given
					// back through this setter. The registration happens before the equality
					// check, so assigning the same command again still registers.
					this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AssignValueCommand = command));
				}
				ICommand assignValueCommand = this.m_AssignValueCommand;
				if (assignValueCommand != value)
				{
					ICommand assignValueCommand2 = assignValueCommand;
					this.m_AssignValueCommand = value;
					this.RaisePropertyChanged("AssignValueCommand");
					// The old command is disposed only after listeners have been told about the
					// new one. It is tested with 'as' because an ICommand need not be disposable.
					IDisposable disposable = assignValueCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				// Keeps this instance reachable, and so unfinalized, until the setter has
				// finished.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read and set on the host's value; its change comes back through the observer.
		/// </summary>
		public override unsafe SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod Value
		{
			get
			{
				// The int maps by member position: 0 is Delete and 1 is Keep.
				return (SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod)this.RawNativeModel->Value.GetValue();
			}
			set
			{
				this.RawNativeModel->Value.SetValue((int)value);
			}
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here and also accepts numeric text. "Keep" and "1" both
			// reach the host as 1, and an unknown name or null throws.
			this.Value = (SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod)Enum.Parse(SurfaceFilletToPlaneManagerViewModel.OriginalSurfaceMethod.Delete.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches only pass the flag on to the base.
			if (disposing)
			{
				base.Dispose(true);
				return;
			}
			base.Dispose(false);
		}
	}
}
