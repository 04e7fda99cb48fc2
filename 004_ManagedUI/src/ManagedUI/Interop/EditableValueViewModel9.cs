/*
 * Serves as the base for an editable GeometryType value with state flags, a list of standard
 * values, a list of recent values and two native value observers. On Dispose(true), Destructor
 * first detaches both observers from native code. Next, NativeModelViewModel13 releases its model
 * observer and model handle. Only after that are the two observer handles disposed, recent before
 * standard. Value and both collections are plain fields, and their setters raise no
 * PropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
	/// <summary>
	/// nq drops the quotes, so the debugger shows the braced string built by DebuggerDisplay, for
	/// example {Mesh}.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModel9 : NativeModelViewModel13, IDisposable
	{
		private bool m_IsDisposed;

		private ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType m_Value;

		private ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> m_StandardValues;

		private ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> m_RecentValues;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		/// <summary>
		/// These observer handles are readonly. Destructor detaches and resets them, and Dispose
		/// releases them as its last steps.
		/// </summary>
		private readonly NativeValuesObserver4 m_spStandardValuesObserver;

		private readonly NativeValuesObserver4 m_spRecentValuesObserver;

		protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockBirch* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockBirch* spValue);

		private unsafe void Destructor()
		{
			// m_IsDisposed is only set after both detach calls succeed. If a detach throws, the
			// flag stays false and a later call runs the whole sequence again.
			if (m_IsDisposed)
			{
				return;
			}
			// Each observer's raw pointer is read and passed to DetachValuesObserver before reset
			// is called on that same handle. The standard-values observer is handled before the
			// recent one.
			Module1.DetachValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.DetachValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			// The flag is set on the first call; later calls return before both observers are
			// detached and reset again.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand => m_EnterKeyCommand;

		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			if (enterKeyCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand => m_DeleteCommand;

		/// <summary>
		/// The property is virtual, so a derived class can replace the storage; DebuggerDisplay
		/// reads Value through any override.
		/// </summary>
		[Category("EditableValue")]
		public virtual ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType Value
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

		[Category("EditableValue")]
		public bool IsEnabled
		{
			// MarshalAs U1 fixes these bools at one byte when they cross to native code.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// The setter swaps the whole collection and raises no notification, so bindings are not
		/// told of the replacement by this setter.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.SurfaceOffsetManagerViewModel.GeometryType> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Value is virtual, so if a derived override returns Mesh, the text is "{Mesh}".
				// KeepAlive holds this object until the string is built.
				string text = Value.ToString();
				string result = "{" + text + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Nested finally blocks make each later step run even if an earlier one
					// throws: the base dispose, then the recent observer, then the standard
					// observer.
					Destructor();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							m_spStandardValuesObserver.Dispose();
						}
					}
				}
			}
			else
			{
				// On the finalizer path only the base is called; nothing held by this class is
				// released here.
				base.Dispose(false);
			}
		}
	}
}
