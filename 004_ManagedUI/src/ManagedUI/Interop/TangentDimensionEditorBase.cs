/*
 * Base view model for editing one tangent-dimension value on top of NativeTangentModelViewModel.
 * It keeps Value, the standard and recent value collections, the locking and validity flags, and
 * the Enter and Delete commands. Subclasses move native values into and out of the collections
 * through AddCollectionValue and RemoveCollectionValue. Two collection observers track the native
 * standard and recent lists. Disposal first detaches them, then disposes the base, then disposes
 * the observers, with each stage in a finally so a throw does not skip later stages.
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
	/// The debugger shows DebuggerDisplay without quotes, as Value's text wrapped in braces.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class TangentDimensionEditorBase : NativeTangentModelViewModel, IDisposable
	{
		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			// Marks the instance as inside a property destroyer before the command is released.
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = this.m_EnterKeyCommand;
			// Nulling the field first means listeners notified on the next line read
			// EnterKeyCommand as null. The old command is disposed only after that notification.
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = enterKeyCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		[Category("EditableValue")]
		public virtual ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension Value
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
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> StandardValues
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
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> RecentValues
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

		/// <summary>
		/// Subclasses turn the native value into an entry in the given collection;
		/// RemoveCollectionValue undoes it.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> collection, NativeInterop.OpaqueBlock101* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> collection, NativeInterop.OpaqueBlock101* spValue);

		private unsafe void ReleaseObservers()
		{
			// The first call detaches both observers and sets the flag, and any later call returns
			// here without touching the native observers.
			if (m_IsDisposed)
			{
				return;
			}
			// Detach is handed the pointer read from the wrapper before that wrapper is reset. The
			// standard-values observer goes first, then the recent-values one.
			global::Module1.DetachTangentCollectionObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachTangentCollectionObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension m_Value;

		private ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> m_StandardValues;

		private ObservableCollection<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension> m_RecentValues;

		/// <summary>
		/// Wrappers for the native observers of the standard and recent lists. They are readonly
		/// and assigned only during construction.
		/// </summary>
		private readonly global::TangentCollectionObserver m_spStandardValuesObserver;

		private readonly global::TangentCollectionObserver m_spRecentValuesObserver;

		protected virtual string DebuggerDisplay
		{
			get
			{
				string result;
				string text = "}";
				// Uses the virtual Value, so an override in a subclass decides the text shown.
				result = Value.ToString();
				string display = "{" + result + text;
				GC.KeepAlive(this);
				return display;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Detaching happens before base.Dispose releases the model observer and the
					// native dimension handle.
					ReleaseObservers();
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
							global::System.IDisposable disposable2;
							// The recent observer is disposed first, and the standard observer is
							// still disposed in the inner finally if this call throws.
							disposable2 = m_spRecentValuesObserver;
							disposable2.Dispose();
						}
						finally
						{
							global::System.IDisposable disposable;
							disposable = m_spStandardValuesObserver;
							disposable.Dispose();
						}
					}
				}
			}
			else
			{
				// When disposing is false, the observers are left attached and the call only
				// forwards to the base.
				base.Dispose(false);
			}
		}
	}
}
