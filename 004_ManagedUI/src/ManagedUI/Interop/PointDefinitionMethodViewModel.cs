/*
 * Abstract editor model for a point-definition method value. It exposes the current value,
 * standard and recent value lists, edit-state flags, and enter and delete commands, all marked
 * with property-grid attributes. Two native collection observers go with the standard and recent
 * lists, and subclasses decide through AddCollectionValue and RemoveCollectionValue how a native
 * value becomes a collection entry. On disposal the observers are first detached and reset, then
 * the base releases properties and native handles, and only then are the observer objects
 * disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using NativeInterop;

namespace ManagedUI.Interop
{
	/// <summary>
	/// nq makes the debugger show the DebuggerDisplay text without surrounding quotes.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class PointDefinitionMethodViewModel : NativePointDefinitionViewModel, IDisposable
	{
		
		#region Fields

		/// <summary>
		/// This flag is private to this class and separate from the base one; it only guards
		/// ReleaseValueObservers.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;

		private ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod m_Value;
		private ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> m_StandardValues;
		private ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> m_RecentValues;

		/// <summary>
		/// readonly fixes only the reference; reset and Dispose still change the native state
		/// behind it.
		/// </summary>
		private readonly NativeCollectionObserver m_spStandardValuesObserver;
		private readonly NativeCollectionObserver m_spRecentValuesObserver;

		#endregion

		#region Methods
		
		/// <summary>
		/// Subclasses decide how the native value at spValue is added to or removed from the given
		/// collection. Because these are abstract, only a subclass can be created.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> collection, OpaqueBlock109* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> collection, OpaqueBlock109* spValue);

		private unsafe void ReleaseValueObservers()
		{
			// After the first run the flag is set, so a second Dispose(true) returns here without
			// detaching the observers again.
			if (m_IsDisposed)
			{
				return;
			}
			// Each observer is detached using the pointer it currently wraps and is then reset,
			// the standard observer first and then the recent one.
			Module1.DetachPointDefinitionMethodViewModelObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.DetachPointDefinitionMethodViewModelObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		
		#endregion

		#region Properties
		
		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}
		
		/// <summary>
		/// The flag is set before anything else, and the field is cleared and the change raised
		/// before the old command is disposed. Handlers therefore see null rather than a disposed
		/// command.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = command as IDisposable;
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
		
		/// <summary>
		/// Setting Value raises no PropertyChanged here, so bindings update only if the caller or
		/// an override raises the notification.
		/// </summary>
		[Category("EditableValue")]
		public virtual ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod Value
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
		/// These flags are plain auto-properties marshalled as one-byte bools, and setting them
		/// raises no change notification.
		/// </summary>
		[Category("EditableValue")]
		public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		/// <summary>
		/// The setter swaps the whole collection without notification, and handlers attached to the
		/// old collection stay attached to it.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> StandardValues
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
		public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		
		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod> RecentValues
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
				string name;
				// Enum ToString gives the member name, or the number when no member matches, so an
				// undefined 7 shows as {7}. Value is virtual, so a subclass override is what gets
				// displayed.
				name = Value.ToString();
				string display = "{" + name + "}";
				GC.KeepAlive(this);
				return display;
			}
		}
		
		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The observers are detached while their objects are still undisposed. The base
				// then releases properties and model handles, and the observer objects are
				// disposed last, recent before standard. Each step sits in a finally, so later
				// steps still run if one throws.
				try
				{
					this.ReleaseValueObservers();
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
							((IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
			}
			else
			{
				// With disposing false only the base runs, and it releases nothing; the value
				// observers are not touched.
				base.Dispose(false);
			}
		}
	}
}
