/*
 * Abstract editable-value view model for the fill-holes GeometryType, built on
 * NativeGeometryTypeViewModel. It adds an EnterKey command whose setter registers a destroyer with
 * the base, a Value kept in a plain field, and flag properties. Dispose forwards the disposing
 * flag to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
	public abstract class EditableValueBase3 : NativeGeometryTypeViewModel, IDisposable
	{
		private ICommand m_EnterKeyCommand;

		private SurfaceFillHolesManagerViewModel.GeometryType m_Value;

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
					// Every non-null set registers one more setter. On release each setter runs
					// with null, which clears and disposes the current command.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				ICommand left = m_EnterKeyCommand;
				// This is a reference comparison, so assigning the same instance again raises no
				// event and disposes nothing.
				if (left != (object)value)
				{
					ICommand oldValue_Disposable = left;
					m_EnterKeyCommand = value;
					// Raised before the old command is disposed, so handlers see the new command
					// first.
					RaisePropertyChanged("EnterKeyCommand");
					(oldValue_Disposable as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public virtual SurfaceFillHolesManagerViewModel.GeometryType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Only stores the value; no PropertyChanged is raised.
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
