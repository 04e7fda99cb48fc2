/*
 * Abstract editable-value view model for the flat-boundary GeometryType, built on
 * EditableGeometryViewModelBase so that it holds the native value and its observer. It adds an
 * EnterKey command whose setter registers a command destroyer, a virtual Value kept in a field
 * unless a subclass overrides it, and flag properties. Dispose forwards the disposing flag to the
 * base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
	public abstract class SurfaceFlatEditableValueBase : EditableGeometryViewModelBase, IDisposable
	{
		private ICommand m_EnterKeyCommand;

		private SurfaceFlatBoundaryManagerViewModel.GeometryType m_Value;

		/// <summary>
		/// Passes the pointer on unchanged; the base wraps it and starts observing.
		/// </summary>
		protected unsafe SurfaceFlatEditableValueBase(ISurfaceFlatBoundaryManager.IEditableGeometryType* value)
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
					// Registers one more destroyer per non-null set. On release each one sets the
					// command to null.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				ICommand left = m_EnterKeyCommand;
				if (left != (object)value)
				{
					ICommand oldValue_Disposable = left;
					m_EnterKeyCommand = value;
					// Raised after the field changes and before the old command is disposed.
					RaisePropertyChanged("EnterKeyCommand");
					(oldValue_Disposable as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public virtual SurfaceFlatBoundaryManagerViewModel.GeometryType Value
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
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
                    return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
