/*
 * Adds an editor layer over the normal-tangency view model base: an EnterKey command slot, a
 * locally stored tangency value and plain state flags. The command setter joins the base's
 * command-destroyer chain, so disposal through the base nulls the command and disposes it when it
 * is disposable. Dispose(bool) forwards both cases to the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public abstract class NormalTangencyEditorBase : global::ManagedUI.Interop.NormalTangencyViewModelBase, global::System.IDisposable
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
				if (value != null)
				{
					// Only non-null assignments register this setter; the null assignment made
					// during release registers nothing.
					this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
				}
				global::System.Windows.Input.ICommand previous = this.m_EnterKeyCommand;
				if (previous != value)
				{
					this.m_EnterKeyCommand = value;
					// The new command is stored and announced before the previous one is disposed.
					this.RaisePropertyChanged("EnterKeyCommand");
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
		/// A plain field with no change notification; NormalTangencyViewModel overrides it to read
		/// and write the native value.
		/// </summary>
		public virtual ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency Value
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
		/// These flags use one-byte boolean marshaling and raise no change notification.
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
					// The base releases nothing when disposing is false.
					base.Dispose(false);
				}
				finally
				{
				}
			}
		}
		private global::System.Windows.Input.ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency m_Value;
	}
}
