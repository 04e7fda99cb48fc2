/*
 * Adds an editor layer over the geometry view model base: an EnterKey command slot, a locally
 * stored geometry type value and plain state flags. The command setter joins the base's
 * command-destroyer chain. When the object is disposed, the base calls that setter with null,
 * which clears the command and disposes the old one if it is disposable. Dispose(bool) only
 * forwards to the base, and the constructor passes the native editable pointer straight to the
 * base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public abstract class GeometryEditorBase : global::ManagedUI.Interop.GeometryViewModelBase, global::System.IDisposable
	{
		[global::System.ComponentModel.DisplayName("EnterKey")]
		public global::System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return this.m_EnterKeyCommand;
			}
			private set
			{
				// Only a non-null command registers a setter; the null assignment made during
				// release registers nothing, so clearing never adds itself back to the chain.
				if (value != null)
				{
					this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
				}
				global::System.Windows.Input.ICommand previous = this.m_EnterKeyCommand;
				if (previous != value)
				{
					this.m_EnterKeyCommand = value;
					this.RaisePropertyChanged("EnterKeyCommand");
					// The old command is disposed only after the new one is stored and the change
					// is announced, so listeners never see a disposed command as current.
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
		/// Kept in a plain field and raises no change notification; GeometryViewModel overrides it
		/// to read and write the native value instead.
		/// </summary>
		public virtual ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				this.m_Value = value;
			}
		}

		/// <summary>
		/// These flags use one-byte boolean marshaling and are plain auto-properties that raise no
		/// notification.
		/// </summary>
		public bool IsEnabled
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsHardLocked
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsSoftLocked
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasSyntaxError
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
			[param:MarshalAs(UnmanagedType.U1)]
			set;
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
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		private global::System.Windows.Input.ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.GeometryType m_Value;

		protected unsafe GeometryEditorBase(global::ISurfacePowerSurfaceManager.IEditableGeometryType* value)
			: base(value)
		{
		}
	}
}
