/*
 * Common base for parameter view models. It adds an EnterKey command slot that joins the destroyer
 * chain like the other commands, a Value held in a plain field, and five state flags. Setting
 * Value or any of the flags raises no PropertyChanged. EnumParameterViewModel overrides Value to
 * read and write the host instead of m_Value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
namespace ManagedUI.Interop
{
	public abstract class ParameterViewModelBase : NativeBackedViewModel6, IDisposable
	{
		protected unsafe ParameterViewModelBase(ISurfaceRevolvedManager.IEditableGeometryType* value)
			: base(value)
		{
		}

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			private set
			{
				if (value != null)
				{
					// The registered setter lets release clear this command and dispose it.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				if (m_EnterKeyCommand != value)
				{
					ICommand m_EnterKeyCommand2 = m_EnterKeyCommand;
					m_EnterKeyCommand = value;
					// Notification comes before the old command is disposed.
					RaisePropertyChanged("EnterKeyCommand");
					IDisposable disposable = m_EnterKeyCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// This body touches only m_Value. An override that goes elsewhere leaves m_Value reachable
		/// only through base.Value.
		/// </summary>
		public virtual SurfaceRevolvedManagerViewModel.GeometryType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		/// <summary>
		/// The flags are auto-properties. A view bound to them sees a new value only when some
		/// other PropertyChanged is raised.
		/// </summary>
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

		private ICommand m_EnterKeyCommand;

		private SurfaceRevolvedManagerViewModel.GeometryType m_Value;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches do the same thing: nothing is released here, and the base does the
			// work.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
	}
}
