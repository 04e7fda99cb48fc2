/*
 * Abstract base for an editor of one SelectionMethod value. It exposes editing state flags,
 * standard and recent value collections, and enter-key and delete commands. Two native observer
 * handles feed the collections, and derived classes supply how a native value pointer is added to
 * or removed from a collection. Disposal detaches both observers, then runs the base disposal,
 * then disposes the recent and standard observer handles in that order.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The debugger shows the DebuggerDisplay property below unquoted instead of the type name.
	/// </summary>
	[DebuggerDisplay( "{DebuggerDisplay,nq}" )]
	public abstract class SelectionMethodEditorBase : ValidatedViewModelBase3, IDisposable
	{
		bool m_IsDisposed = false;

		System.Windows.Input.ICommand m_EnterKeyCommand;

		System.Windows.Input.ICommand m_DeleteCommand;

		ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod m_Value;

		/// <summary>
		/// Observer handles for the standard and recent value lists. DisposeManaged detaches and
		/// resets them before they are disposed.
		/// </summary>
		readonly SelectionEditorHandle m_spStandardValuesObserver;

		readonly SelectionEditorHandle m_spRecentValuesObserver;

		[Category( "EditableValue" )]
		[DisplayName( "EnterKeyCommand" )]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		[Category( "EditableValue" )]
		[DisplayName( "DeleteCommand" )]
		public System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		[Category( "EditableValue" )]
		public virtual ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod Value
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

		[Category( "EditableValue" )]
		public bool IsEnabled { get; set; }

		[Category( "EditableValue" )]
		public bool IsReadOnly { get; set; }

		[Category( "EditableValue" )]
		public bool IsHardLocked { get; set; }

		[Category( "EditableValue" )]
		public bool IsSoftLocked { get; set; }

		[Category( "EditableValue" )]
		public bool HasSyntaxError { get; set; }

		[Category( "EditableValue" )]
		public bool HasValue { get; set; }

		[Category( "EditableValue" )]
		public ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> StandardValues { get; set; }

		[Category( "EditableValue" )]
		public bool UseRecentValues { get; set; }

		[Category( "EditableValue" )]
		public bool CanRemoveRecentValues { get; set; }

		[Category( "EditableValue" )]
		public ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> RecentValues { get; set; }


		#region Methods

		/// <summary>
		/// Derived classes turn the native value behind spValue into a SelectionMethod and update
		/// the given collection.
		/// </summary>
		protected abstract unsafe void AddCollectionValue( ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> collection, NativeBlockWillow* spValue );
		protected abstract unsafe void RemoveCollectionValue( ObservableCollection<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.SelectionMethod> collection, NativeBlockWillow* spValue );

		#endregion


		#region Disposers

		unsafe void DisposeManaged()
		{
			// The disposed flag is checked first, so each observer is passed to native code and
			// then reset on the first call only.
			if ( m_IsDisposed == true )
				return;
			// Detach needs the observer pointer read through the handle, so it runs before reset.
			Module1.DetachSelectionMethodEditorBaseObserver( m_spStandardValuesObserver.op_MemberSelection() );
			m_spStandardValuesObserver.reset();
			Module1.DetachSelectionMethodEditorBaseObserver( m_spRecentValuesObserver.op_MemberSelection() );
			m_spRecentValuesObserver.reset();

			m_IsDisposed = true;
		}

		/// <summary>
		/// The field is cleared before the notification, so bindings re-reading EnterKeyCommand see
		/// null. The old command is disposed afterwards.
		/// </summary>
		void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand command = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged( "EnterKeyCommand" );
			IDisposable disposable = command as IDisposable;
			if ( disposable != null )
				disposable.Dispose();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Order: own observers are detached first, then the base disposes the model observer
			// and native model, then the two handles. Nested finally blocks keep the later steps
			// running if an earlier one throws.
			if ( disposing )
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					try
					{
						base.Dispose( true );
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
				base.Dispose( false );
			}
		}

		#endregion


		#region Properties

		protected virtual string DebuggerDisplay
		{
			get
			{
				// A Value of Entity displays as {Entity}.
				return "{" + Value.ToString() + "}";
			}
		}

		#endregion

	}
}
