/*
 * Binds a geometry type enum to the native editable value. Value reads and writes the native
 * field, and the AssignValue command parses a member name into that enum and writes it. The
 * command is created in the constructor through the private setter, which hooks it into the base's
 * release chain.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public class GeometryViewModel : global::ManagedUI.Interop.GeometryEditorBase
	{
		protected unsafe GeometryViewModel(global::ISurfacePowerSurfaceManager.IEditableGeometryType* value)
			: base(value)
		{
			// Goes through the private setter, so the command is registered to be nulled and
			// disposed on Dispose; no handlers can be subscribed yet, so the notification raised
			// here reaches nobody.
			this.AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
		}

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
					this.RegisterCommandDestroyer(command => this.AssignValueCommand = command);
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
		/// Read and set on the host's value: overriding it leaves the base field unused, so base
		/// accessors see a different value; its change comes back through the observer.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType Value
		{
			get
			{
				return (ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType)this.RawNativeModel->Value.GetValue();
			}
			set
			{
				this.RawNativeModel->Value.SetValue((int)value);
			}
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here and throws on a null or unknown name; for example
			// "Surface" yields GeometryType.Surface, whose integer value is then written to the
			// native model.
			Value = (ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType)Enum.Parse(ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType.Surface.GetType(), value);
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
				// The base chain does nothing for the non-disposing case, so this path releases
				// nothing.
				base.Dispose(false);
			}
		}
		private global::System.Windows.Input.ICommand m_AssignValueCommand;
	}
}
