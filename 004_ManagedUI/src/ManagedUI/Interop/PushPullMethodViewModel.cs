/*
 * Abstract editor model for a push/pull method value, laid out for property-grid binding with a
 * current value, standard and recent value lists, edit-state flags, and enter and delete commands.
 * Two native value observers accompany the two lists, and subclasses decide through
 * AddCollectionValue and RemoveCollectionValue how a native value block enters or leaves a list.
 * Disposal detaches and resets both observers, then runs the base release of properties and native
 * handles, and finally disposes the observer objects.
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
	/// The debugger shows the DebuggerDisplay string unquoted because of nq.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class PushPullMethodViewModel : NativeModelViewModel, IDisposable
	{
		
		#region Fields

		/// <summary>
		/// This is a separate private flag from the one in NativeModelViewModel; here it only stops
		/// ReleaseValueObservers from repeating.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;

		private ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod m_Value;
		private ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> m_StandardValues;
		private ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> m_RecentValues;

		/// <summary>
		/// Only the reference is readonly; reset and Dispose still alter the native observer it
		/// wraps.
		/// </summary>
		private readonly NativeValueObserver m_spStandardValuesObserver;
		private readonly NativeValueObserver m_spRecentValuesObserver;

		#endregion

		#region Methods
		
		/// <summary>
		/// A subclass supplies how the native value at spValue is turned into an entry added to, or
		/// removed from, the given collection. Being abstract, they make this class uninstantiable
		/// on its own.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> collection, OpaqueBlock110* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> collection, OpaqueBlock110* spValue);

		private unsafe void ReleaseValueObservers()
		{
			// Once the flag is set, later calls return immediately, so repeated Dispose(true)
			// calls detach each observer only once.
			if (m_IsDisposed)
			{
				return;
			}
			// Module1 detaches each observer through the pointer it currently exposes, after which
			// the observer is reset, standard first and then recent.
			Module1.DetachPushPullMethodViewModelObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.DetachPushPullMethodViewModelObserver(m_spRecentValuesObserver.op_MemberSelection());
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
		/// m_InPropertyDestroyer is raised first, then the field is nulled and the change
		/// announced. Only after that is the previous command disposed if it supports IDisposable,
		/// so listeners never read a disposed command.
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
		/// The setter only stores the field and raises no PropertyChanged; notifying bindings is up
		/// to the caller or an override.
		/// </summary>
		[Category("EditableValue")]
		public virtual ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod Value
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
		/// Each flag is a plain auto-property marshalled as a one-byte bool, with no change
		/// notification on set.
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
		/// Assigning replaces the whole collection silently, and any handlers on the previous
		/// collection remain attached to it.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> StandardValues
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
		public ObservableCollection<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod> RecentValues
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
				// An enum member prints its name, and a value with no named member prints as a
				// number, for example {5}. The virtual Value means an override's storage is what
				// is shown.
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
				// First the observers are detached while still undisposed, then the base releases
				// properties and its native handles, and last the observer objects are disposed,
				// recent then standard. The nested finally blocks keep later steps running if an
				// earlier one throws.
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
				// On the non-disposing path only the base is called, and it does nothing; the
				// value observers are left as they are.
				base.Dispose(false);
			}
		}
	}
}
