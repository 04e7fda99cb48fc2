/*
 * Binds a normal-tangency enum to the native editable value. Value reads and writes the native
 * field, and the AssignValue handler parses a member name into that enum and writes it. The
 * AssignValue command slot follows the same store, notify and dispose-previous pattern as the
 * other command slots. It registers its cleanup through RegisterPropertyDestroyer rather than
 * through the command-destroyer chain.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public partial class NormalTangencyViewModel : global::ManagedUI.Interop.NormalTangencyEditorBase
	{
		[global::System.ComponentModel.DisplayName("AssignValue")]
		public global::System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					// The registered lambda assigns null, which stores null, raises the change and
					// disposes the old command if it is disposable.
					this.RegisterPropertyDestroyer(() => this.AssignValueCommand = null);
				}
				global::System.Windows.Input.ICommand previous = this.m_AssignValueCommand;
				if (previous != value)
				{
					this.m_AssignValueCommand = value;
					this.RaisePropertyChanged("AssignValueCommand");
					var disposable = previous as global::System.IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read and set on the host's value: overriding it leaves the base field unused, so the base
		/// getter and setter no longer see this value; its change comes back through the observer.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency Value
		{
			get
			{
				return (ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)this.RawNativeModel->Value.GetValue();
			}
			set
			{
				this.RawNativeModel->Value.SetValue((int)value);
			}
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive and throws on null or an unknown name; "None" becomes
			// NormalTangency.None, whose integer value is then written to the native model.
			Value = (ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)Enum.Parse(ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency.None.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
				}
			}
			else
			{
				// Both branches end in the base, and the non-disposing one releases nothing there.
				base.Dispose(false);
			}
		}
		private global::System.Windows.Input.ICommand m_AssignValueCommand;
	}
}
