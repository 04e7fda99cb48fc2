/*
 * Base view model for editing one angular direction, built on NativeModelViewModel6. It holds the
 * current Value, the standard and recent value collections, the editor state flags, and the Enter
 * and Delete commands. Subclasses convert native values into collection entries through
 * AddCollectionValue and RemoveCollectionValue. Two collection observers watch the native standard
 * and recent lists. Dispose(true) first detaches them, then runs the base disposal, then disposes
 * both observers, each step in a finally so later steps still run if an earlier one throws.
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
	/// The debugger shows DebuggerDisplay without quotes, for example {Sweep1} when Value is
	/// Sweep1.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class AngularDirectionEditorBase : NativeModelViewModel6, IDisposable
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
			// Sets the inherited flag that marks the instance as inside a property destroyer
			// before the command is torn down.
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = this.m_EnterKeyCommand;
			// The field is nulled before the notification so bindings that re-read EnterKeyCommand
			// receive null. The old command is disposed only after listeners have been notified.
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
		public virtual DraftingSmartDimensionsManagerViewModel.AngularDirection Value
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
		public ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> StandardValues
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
		public ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> RecentValues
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
		/// Subclasses add the native value to the given collection here; RemoveCollectionValue is
		/// the matching removal.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> collection, NativeInterop.OpaqueBlock94* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> collection, NativeInterop.OpaqueBlock94* spValue);

		private unsafe void ReleaseObservers()
		{
			// The early return makes a second call a no-op, so the observers are detached at most
			// once.
			if (m_IsDisposed)
			{
				return;
			}
			// Each observer is detached with the native pointer read from its wrapper before that
			// wrapper is reset. Standard values are handled before recent values.
			global::Module1.DetachAngularCollectionObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachAngularCollectionObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private DraftingSmartDimensionsManagerViewModel.AngularDirection m_Value;

		private ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> m_StandardValues;

		private ObservableCollection<DraftingSmartDimensionsManagerViewModel.AngularDirection> m_RecentValues;

		/// <summary>
		/// Wrappers for the native observers of the standard and recent lists. They are readonly,
		/// so they can be assigned only during construction.
		/// </summary>
		private readonly global::AngularCollectionObserver m_spStandardValuesObserver;

		private readonly global::AngularCollectionObserver m_spRecentValuesObserver;

		protected virtual string DebuggerDisplay
		{
			get
			{
				string result;
				string text = "}";
				// Built from the virtual Value, so a subclass override supplies the text shown.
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
					// The observers are detached before base.Dispose releases the model observer
					// and the native model handle.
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
							// The recent observer is disposed before the standard one, and the
							// inner finally still disposes the standard observer if this call
							// throws.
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
				// When disposing is false, no observers are detached and the call only forwards to
				// the base.
				base.Dispose(false);
			}
		}
	}
}
