	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;
	using CNCSoftware.MVVM;
	using Microsoft.Win32;

namespace ManagedUI.Interop
{
	/// <summary>
	/// Editable geometry-type field: holds a value, state flags and an Enter-key command whose
	/// lifetime the view model owns.
	/// </summary>
	public abstract class EditableValueViewModelBase6
		: NativeEditableGeometryViewModelBase2,
			System.IDisposable
	{
		// Command properties...
		[DisplayName("EnterKey")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			private set
			{
				// A non-null command registers a hook that nulls the property on release, which
				// disposes it.
				if( value != null )
				{
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				
				ICommand oldValue = m_EnterKeyCommand;
				if(oldValue != value)
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					// Only commands that implement IDisposable are disposed when replaced.
					System.IDisposable disposable = oldValue as System.IDisposable;
					if( disposable != null )
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}
		
		public virtual ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// No change notification is raised here, so bindings do not refresh by themselves
				// when Value changes.
				m_Value = value;
			}
		}
		
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if( A_0 )
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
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
		
		private ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType m_Value;
		private ICommand m_EnterKeyCommand;
	}
}
