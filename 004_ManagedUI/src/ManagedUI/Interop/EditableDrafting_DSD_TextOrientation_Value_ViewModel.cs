using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using TextOrientation = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextOrientation;
namespace ManagedUI.Interop
{
/// <summary>
	/// Base class of editable value viewmodels of enum type 'TextOrientation'.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class TextOrientationEditorBase :
		DraftingViewModelBase,
		IDisposable
	{
		/// <summary>
		/// Set once the base teardown has run; nothing in this class reads it back.
		/// </summary>
		bool m_IsDisposed;
		#region Properties
		#region EnterKeyCommand property
		ICommand m_EnterKeyCommand;
		/// <summary>
		/// Gets the command which enters a new value.
		/// </summary>
		/// <value>The command which enters a new value.</value>
		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
		}
		void DestroyEnterKeyCommandProperty()
		{
			// Marks the instance as being inside a property destroyer.
			m_InPropertyDestroyer = true;
			ICommand pPropertyValue = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			// Raised before the old command is disposed, so bound controls drop it first.
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable pDisposableValue = pPropertyValue as IDisposable;
			// Only a command that implements IDisposable is disposed; any other command is just
			// dropped.
			if (pDisposableValue != null) pDisposableValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion
		#region DeleteCommand property
		ICommand m_DeleteCommand;
		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get { return m_DeleteCommand; }
		}
		#endregion
		#region Value property
		TextOrientation m_Value;
		/// <summary>
		/// Gets or sets the current value.
		/// </summary>
		/// <value>The current value of type ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextOrientation.</value>
		[Category("EditableValue")]
		public virtual TextOrientation Value { get { return m_Value; } set { m_Value = value; } }
		#endregion
		#region IsEnabled property
		/// <summary>
		/// Gets or sets the value indicating whether editing is enabled.
		/// </summary>
		/// <value>true if editing is enabled; otherwise, false.</value>
		[Category("EditableValue")]
		public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region IsReadOnly property
		/// <summary>
		/// Gets or sets the value indicating whether the value is read only.
		/// </summary>
		/// <value>true if the value is read only; otherwise, false.</value>
		[Category("EditableValue")]
		public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region IsHardLocked property
		/// <summary>
		/// Gets or sets the value indicating whether the value is hard locked.
		/// </summary>
		/// <value>true if the value is hard locked; otherwise, false.</value>
		[Category("EditableValue")]
		public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region IsSoftLocked property
		/// <summary>
		/// Gets or sets the value indicating whether the value is soft locked.
		/// </summary>
		/// <value>true if the value is soft locked; otherwise, false.</value>
		[Category("EditableValue")]
		public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region HasSyntaxError property
		/// <summary>
		/// Gets or sets the value indicating whether the value has a syntax error.
		/// </summary>
		/// <value>true if the value has a syntax error; otherwise, false.</value>
		[Category("EditableValue")]
		public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region HasValue property
		/// <summary>
		/// Gets or sets the value indicating whether the value refers to a valid value.
		/// </summary>
		/// <value>true if the value refers to a valid value; otherwise, false.</value>
		[Category("EditableValue")]
		public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region StandardValues property
		/// <summary>
		/// Starts empty and is never null unless a caller assigns null through the setter.
		/// </summary>
		ObservableCollection<TextOrientation> m_StandardValues = new ObservableCollection<TextOrientation>();
		/// <summary>
		/// Gets or sets the standard values.
		/// </summary>
		/// <value>The standard values.</value>
		[Category("EditableValue")]
		public ObservableCollection<TextOrientation> StandardValues { get { return m_StandardValues; } set { m_StandardValues = value; } }
		/// <summary>
		/// Each collection has its own observer, and both are torn down in Dispose.
		/// </summary>
		readonly ValuesObserverHandle2 m_spStandardValuesObserver = new ValuesObserverHandle2();
		#endregion
		#region UseRecentValues property
		/// <summary>
		/// Gets or sets the value indicating if recent values should be recorded.
		/// </summary>
		/// <value>true if recent values should be recorded; otherwise, false.</value>
		[Category("EditableValue")]
		public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region CanRemoveRecentValues property
		/// <summary>
		/// Gets or sets the value indicating whether recent values can be removed.
		/// </summary>
		/// <value>true if recent values can be removed; otherwise, false.</value>
		[Category("EditableValue")]
		public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		#endregion
		#region RecentValues property
		ObservableCollection<TextOrientation> m_RecentValues = new ObservableCollection<TextOrientation>();
		/// <summary>
		/// Gets or sets the recent values.
		/// </summary>
		/// <value>The recent values.</value>
		[Category("EditableValue")]
		public ObservableCollection<TextOrientation> RecentValues { get { return m_RecentValues; } set { m_RecentValues = value; } }
		readonly ValuesObserverHandle2 m_spRecentValuesObserver = new ValuesObserverHandle2();
		#endregion
		#region DebuggerDisplay property
		/// <summary>
		/// Gets the text shown for this instance in the debugger.
		/// </summary>
		/// <value>The current value enclosed in braces.</value>
		protected virtual string DebuggerDisplay
		{
			// Shows the enum name; a value outside the enum shows its number instead.
			get { return "{" + Value.ToString() + "}"; }
		}
		#endregion
		#endregion
		#region Methods
		#region AddCollectionValue method
		/// <summary>
		/// Adds a new value in the given collection.
		/// </summary>
		/// <param name="collection">The collection in which to add the new value.</param>
		/// <param name="spValue">The new collection value.</param>
		protected abstract unsafe void AddCollectionValue(
			ObservableCollection<TextOrientation> collection, NativeInterop.OpaqueBlock103* spValue);
		#endregion
		#region RemoveCollectionValue method
		/// <summary>
		/// Removes a value from the given collection.
		/// </summary>
		/// <param name="collection">The collection from which to remove the value.</param>
		/// <param name="spValue">The collection value being removed.</param>
		protected abstract unsafe void RemoveCollectionValue(
			ObservableCollection<TextOrientation> collection, NativeInterop.OpaqueBlock103* spValue);
		#endregion
		#region Dispose method
		/// <summary>
		/// Disposes all data allocated by this instance.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Each step sits in a finally block, so a throw in one step still lets the later steps
			// run.
			if (disposing)
			{
				try
				{
					// Observers are detached first, so no change notice can arrive while the base
					// class disposes the native model.
					OnDispose();
				}
				finally
				{
					try
					{
						// The base clears the value binding and disposes the model observer and
						// the native model, in that order.
						base.Dispose(true);
					}
					finally
					{
						try
						{
							// The recent-values observer is disposed before the standard-values
							// one, which is the reverse of the order they were detached in.
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								m_spStandardValuesObserver.Dispose();
							}
							finally
							{
							}
						}
					}
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					// The base Dispose(false) does nothing, so nothing is released on the
					// finalizer path.
					base.Dispose(false);
				}
			}
		}
		#endregion
		#region OnDispose method
		/// <summary>
		/// Removes and resets the standard and recent value observers.
		/// </summary>
		private unsafe void OnDispose()
		{
			if (m_IsDisposed)
			{
				return;
			}
			// The observer must be removed while its pointer is still valid, because the reset on
			// the next line clears it.
			Module1.RemovePropertyObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.RemovePropertyObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			// Records that teardown ran; a repeated call returns before the detach calls above.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Class implementing an editable value viewmodel
	/// and of enum type 'TextOrientation'.
	/// </summary>
	public partial class TextOrientationEditor :
		TextOrientationEditorBase
	{
		/// <summary>
		/// This flag is separate from the base class's private flag of the same name.
		/// </summary>
		bool m_IsDisposed;
		#region Properties
		#region AssignValueCommand property
		ICommand m_AssignValueCommand;
		/// <summary>
		/// Gets the command which assigns the value.
		/// </summary>
		/// <value>The command which assigns the value.</value>
		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
		}
		void DestroyAssignValueCommandProperty()
		{
			// Marks the instance as being inside a property destroyer.
			m_InPropertyDestroyer = true;
			ICommand pPropertyValue = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable pDisposableValue = pPropertyValue as IDisposable;
			if (pDisposableValue != null) pDisposableValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion
		#region Value property
		/// <summary>
		/// Gets or sets the current value.
		/// </summary>
		/// <value>The current value of type TextOrientation.</value>
		public override TextOrientation Value { get; set; }
		#endregion
		#endregion

		#region Methods
		#region OnAssignValueCommand method
		/// <summary>
		/// Assigns the value.
		/// </summary>
		/// <param name="value">The value to assign.</param>
		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse throws ArgumentNullException on null and ArgumentException on a name that
			// is not a member. A numeric string parses even when no member has that value.
			Value =
				(TextOrientation)Enum.Parse(
					typeof(TextOrientation), value);
		}
		#endregion
		#region Dispose method
		/// <summary>
		/// Disposes all data allocated by this instance.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag is set before the base teardown runs.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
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
		#endregion
		#endregion
	}
}
