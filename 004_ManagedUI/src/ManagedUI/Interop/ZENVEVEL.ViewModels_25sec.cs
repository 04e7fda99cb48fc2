/*
 * Wraps two native editable enum values, leader style and arrow direction, in bindable view
 * models, and wraps native pointers in small handle classes. Each editable value class exposes a
 * Value, a set of flag properties, standard and recent value collections, and commands. The
 * concrete Value subclasses parse a string into the enum. On explicit disposal, each editable
 * value detaches its two value observers through Module1 and resets them. It then runs the base
 * disposal and finally disposes the observers. NativeViewModelBase11 supplies the change events
 * and a de-duplicated destroyer list, and it disposes its model observer and native model handle.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Xml.Schema;
using System.Xml.Serialization;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
	/// <summary>
	/// Class providing editing facilities for an editable enum.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplayAttribute("{DebuggerDisplay,nq}")]
	public abstract class LeaderStyleEditableValue : SurfaceObject, global::System.IDisposable
	{
		#region properties
		/// <summary>
		/// Set after Dispose_ManagedObjects has detached both observers. The early return keys off
		/// this flag, so a second disposal does not detach or reset them again.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Backing store for EnterKeyCommand. The getter reads it and
		/// DestroyEnterKeyCommandProperty sets it back to null.
		/// </summary>
		private global::System.Windows.Input.ICommand m_EnterKeyCommand;

		/// <summary>
		/// Abstract hook that derived classes implement to add an entry to the given collection for
		/// the native value at spValue. This class only declares it, so how the pointer is read is
		/// up to the implementation.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> collection, global::NativeInterop.OpaqueBlock98* spValue);

		/// <summary>
		/// Counterpart of AddCollectionValue, for taking the entry that matches spValue out of the
		/// given collection.
		/// </summary>
		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> collection, global::NativeInterop.OpaqueBlock98* spValue);

		/// <summary>
		/// Detaches and resets the standard observer, then the recent one. Dispose calls this
		/// first, before the base disposal and before the observer objects themselves are disposed,
		/// so detaching happens while the observers are still alive.
		/// </summary>
		private unsafe void Dispose_ManagedObjects()
		{
			if (m_IsDisposed)
			{
				return;
			}
			// Each observer is detached using the pointer read through op_MemberSelection, and
			// only afterwards is reset called on the same holder. Keep this order, so that Detach
			// gets the pointer the holder still has.
			global::Module1.DetachLeaderStyleEditableValueObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachLeaderStyleEditableValueObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			// The flag is set only after both observers are handled. If a Detach or reset call
			// throws, the flag stays false and a later call starts over from the standard
			// observer.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Getter only, so bindings and property grids can read the command under the EditableValue
		/// category but can't replace it.
		/// </summary>
		[global::System.ComponentModel.DisplayNameAttribute(@"EnterKeyCommand")]
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}
		/// <summary>
		/// Tears down EnterKeyCommand: it clears the field, raises PropertyChanged, then disposes
		/// the old command if it implements IDisposable. Because notification comes before
		/// disposal, a listener that reacts to the change reads null rather than a command that is
		/// already disposed.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			// Raised before the notification, so handlers reached through RaisePropertyChanged run
			// while this flag is true.
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
			m_EnterKeyCommand = default(global::System.Windows.Input.ICommand);
			RaisePropertyChanged("EnterKeyCommand");
			if (oldValue is global::System.IDisposable)
			{
				((global::System.IDisposable)oldValue).Dispose();
			}
			
			// Keeps this instance reachable until the notification and the disposal above have
			// finished.
			global::System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Backing field used by the base Value accessors. LeaderStyleValue overrides Value with
		/// its own storage, so reads and writes through Value on that subclass don't use this
		/// field.
		/// </summary>
		private global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle m_Value;

		private global::System.Windows.Input.ICommand m_DeleteCommand;

		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		[global::System.ComponentModel.DisplayNameAttribute(@"DeleteCommand")]
		public global::System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
		/// <summary>
		/// Plain get and set with no change notification. Assigning Value does not raise
		/// PropertyChanged, so bound views are not told of the change by this setter.
		/// </summary>
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public virtual global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle Value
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
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsEnabled
		{
			// MarshalAs U1 makes the bool cross interop as a single byte. The same applies to
			// every flag property below.
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsReadOnly
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsHardLocked
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsSoftLocked
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool HasSyntaxError
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool HasValue
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> m_StandardValues;

		/// <summary>
		/// Native-backed observer for the standard values. Dispose_ManagedObjects detaches and
		/// resets it, and Dispose disposes it last, after the recent observer.
		/// </summary>
		private readonly global::LeaderStyleValuesObserver m_spStandardValuesObserver;

		/// <summary>
		/// The setter swaps the collection reference without notification, so views bound to the
		/// old collection keep showing it.
		/// </summary>
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> StandardValues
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
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool UseRecentValues
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> m_RecentValues;

		/// <summary>
		/// Observer for the recent values. In Dispose it is disposed before the standard observer.
		/// </summary>
		private readonly global::LeaderStyleValuesObserver m_spRecentValuesObserver;

		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle> RecentValues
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
		/// Builds debugger text from Value's enum name wrapped in braces. For example, a member
		/// named A shows as {A}, and an undefined numeric value such as 7 shows as {7}.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				// Reads the virtual Value, so an override such as LeaderStyleValue.Value decides
				// what the debugger shows.
				string retValue = String.Concat("{", ((global::System.Enum)Value).ToString(), "}");
				global::System.GC.KeepAlive(this);
				return retValue;
			}
		}
		#endregion
		#region overrides
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// disposing is true on an explicit Dispose call. Only then are the value observers detached
			// and disposed; otherwise the call goes straight to the base.
			if (disposing)
			{
				// Order of explicit disposal: detach and reset the observers, dispose the base,
				// then dispose the recent observer and then the standard one. The nested finally
				// blocks make each later step run even if an earlier one throws; an exception from
				// a later block replaces the earlier one.
				try
				{
					Dispose_ManagedObjects();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
					}
					finally
					{
						try
						{
							((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
				return;
			}
			// Finalizer path: only the base is called, and the observer objects are left alone.
			base.Dispose(disposing);
		}
		#endregion
	}
	/// <summary>
	/// Class providing editing facilities for an enum value.
	/// </summary>
	public partial class LeaderStyleValue : global::ManagedUI.Interop.LeaderStyleEditableValue
	{
		#region properties
		/// <summary>
		/// This is a separate private flag from the base class's flag of the same name. It is set
		/// on the first explicit Dispose.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Backing store for AssignValueCommand. DestroyAssignValueCommandProperty sets it back to
		/// null.
		/// </summary>
		private global::System.Windows.Input.ICommand m_AssignValueCommand;

		/// <summary>
		/// Browsable false hides the command from property grids, while it stays readable for
		/// bindings.
		/// </summary>
		[global::System.ComponentModel.DisplayNameAttribute(@"AssignValueCommand")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}
		/// <summary>
		/// Follows the same order as the base EnterKeyCommand destroyer: set the flag, clear the
		/// field, notify, then dispose the old command if it is disposable.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
			m_AssignValueCommand = default(global::System.Windows.Input.ICommand);
			RaisePropertyChanged("AssignValueCommand");
			if (oldValue is global::System.IDisposable)
			{
				((global::System.IDisposable)oldValue).Dispose();
			}
			
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region overrides
		/// <summary>
		/// Auto-property with its own storage that replaces both base accessors. Every read through
		/// Value, including the base DebuggerDisplay, sees this store, and the base m_Value is not
		/// written by this setter.
		/// </summary>
		public override global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle Value
		{
			get;
			set;
		}
		#endregion
		#region commands
		/// <summary>
		/// Parses the string into a LeaderStyle and stores it in Value. Enum.Parse here is
		/// case-sensitive and accepts a member name, a comma-separated list of names, or a numeric
		/// string. A numeric string such as "7" is accepted even if no member has that value. Null
		/// throws ArgumentNullException; empty, blank or unknown text throws ArgumentException, and
		/// Value is then left unchanged.
		/// </summary>
		private void OnAssignValueCommand(global::System.String value)
		{
			// The enum Type comes from a boxed default value, which gives the same Type as typeof
			// on the enum.
			Value = (global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle)Enum.Parse(((object)default(global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle)).GetType(), value);
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region destruction
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal marks this class's flag, and the finally makes sure the base
			// disposal runs even if that step throws. The finalizer path goes straight to the
			// base.
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
public sealed partial class NativeAngularDirectionHandle : global::System.IDisposable
{
	/// <summary>
	/// Points at a native holder whose first pointer-sized slot holds the model interface pointer.
	/// Both accessors dereference it, so it must point at valid memory whenever they are called.
	/// </summary>
	private unsafe global::NativeInterop.OpaqueBlock43* pPtr;

	/// <summary>
	/// Reads the interface pointer stored in the holder's first slot. op_MemberSelection reads the
	/// same slot and returns the same pointer.
	/// </summary>
	public unsafe global::IDraftingSmartDimensionsManager.IEditableAngularDirection* GetModelPointer()
	{
		global::IDraftingSmartDimensionsManager.IEditableAngularDirection* retValue = *(global::IDraftingSmartDimensionsManager.IEditableAngularDirection**)(this.pPtr);
		global::System.GC.KeepAlive(this);
		return retValue;
	}

	/// <summary>
	/// Marked SpecialName and named like an arrow operator. It gives the same result as
	/// GetModelPointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialNameAttribute]
	public unsafe global::IDraftingSmartDimensionsManager.IEditableAngularDirection* op_MemberSelection()
	{
		global::IDraftingSmartDimensionsManager.IEditableAngularDirection* retValue = *(global::IDraftingSmartDimensionsManager.IEditableAngularDirection**)(this.pPtr);
		global::System.GC.KeepAlive(this);
		return retValue;
	}

	/// <summary>
	/// Hands the holder to Module1 to reset. This method does not change the value of pPtr itself.
	/// </summary>
	public unsafe void reset()
	{
		global::Module1.ResetNativeAngularDirectionHandle(this.pPtr);
		global::System.GC.KeepAlive(this);
	}

	/// <summary>
	/// Chooses the release routine: ReleaseOnDispose for an explicit Dispose call,
	/// ReleaseOnFinalize otherwise.
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	/// <summary>
	/// Releases through the explicit path, then tells the runtime not to call a finalizer for this
	/// object, so the finalize path does not release the holder again. KeepAlive holds the object
	/// until both calls return.
	/// </summary>
	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
public sealed partial class ModelObserverHandle10 : global::System.IDisposable
{
	/// <summary>
	/// Native holder for the model observer, released by the same dispose-or-finalize choice as the
	/// other handles.
	/// </summary>
	private unsafe global::NativeInterop.NativeRecord120* pPtr;

	public unsafe void reset()
	{
		// Delegates resetting the held observer to Module1. NativeViewModelBase11 disposes this
		// handle before the native model handle.
		global::Module1.ResetModelObserverHandle10(this.pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop
{
	/// <summary>
	/// Base class for view models backed by a native model.
	/// </summary>
	[global::System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase11 : IViewModelBase, global::System.IDisposable
	{
		#region properties
		/// <summary>
		/// Invocation list behind PropertyChanged. Add and remove replace it under a lock, and
		/// raise_PropertyChanged reads it once.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		private global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Public static fields, so one value is shared by all instances and can be written from
		/// any code.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Handle to the native model. RawNativeModel reads through it, and Dispose disposes it
		/// after the model observer.
		/// </summary>
		protected readonly global::NativeArrowDirectionHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set to true by the derived Destroy…Property methods before they raise their
		/// notifications.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Observer handle for the native model. Dispose disposes it before m_spNativeModel, even
		/// if destroying the properties throws.
		/// </summary>
		private readonly global::ModelObserverHandle10 m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast list of destroyers built by RegisterPropertyDestroyer. It holds no two equal
		/// delegates.
		/// </summary>
		private global::System.Action m_PropertyDestroyer;

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance for each add and each remove, so concurrent
			// subscriptions don't overwrite each other's Combine or Remove.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine((global::System.Delegate)m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove((global::System.Delegate)m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialNameAttribute]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Copies the list to a local, so the null check and the call use the same list even if
			// a handler is removed in between. With no subscribers, nothing happens.
			global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		/// <summary>
		/// Always passes this as sender. A null or empty name is passed through unchanged, and WPF
		/// bindings treat that as all properties having changed.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		public virtual event global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine((global::System.Delegate)m_ErrorsChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove((global::System.Delegate)m_ErrorsChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialNameAttribute]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			// Same snapshot-then-invoke pattern as raise_PropertyChanged, applied to the errors
			// list.
			global::System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Getter-only auto-properties. Outside a constructor they keep the value they had at
		/// construction.
		/// </summary>
		public virtual global::System.Boolean HasErrors
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}
		public bool IsInvalid
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}
		/// <summary>
		/// Browsable false keeps the raw native pointer out of property grids. The pointer comes
		/// from m_spNativeModel's first slot.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public unsafe global::IDraftingSmartDimensionsManager.IEditableArrowDirection* RawNativeModel
		{
			get
			{
				global::IDraftingSmartDimensionsManager.IEditableArrowDirection* retValue = m_spNativeModel.GetModelPointer();
				global::System.GC.KeepAlive(this);
				return retValue;
			}
		}
		/// <summary>
		/// Adds destroyer only if no equal delegate is already in the list. Delegate equality
		/// compares target and method, so registering the same method of the same object twice
		/// keeps a single entry. A null destroyer leaves the list as it was, because Combine with
		/// null returns the other operand.
		/// </summary>
		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			if ((m_PropertyDestroyer == null) || ((global::System.Array.LastIndexOf<System.Delegate>(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
			{
				m_PropertyDestroyer
				= (global::System.Action)global::System.Delegate.Combine((global::System.Delegate)m_PropertyDestroyer, (global::System.Delegate)destroyer);
			}
			
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region overrides
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal only: first DestroyProperties, then the model observer, then the
			// native model, with nested finally blocks so each step still runs if an earlier one
			// throws. On the finalizer path this method does nothing.
			if (disposing)
			{
				try
				{
					DestroyProperties();
				}
				finally
				{
					try
					{
						((global::System.IDisposable)m_spModelObserver).Dispose();
					}
					finally
					{
						((global::System.IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}
		public void Dispose()
		{
			// Runs the explicit path, then suppresses finalization for this object, so a finalizer
			// is not called afterwards.
			this.Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
		#endregion
	}
}
public sealed partial class ArrowDirectionValuesObserver : global::System.IDisposable
{
	/// <summary>
	/// Native holder for an arrow direction values observer. Its first slot is the pointer passed
	/// to the Module1 detach call.
	/// </summary>
	private unsafe global::NativeInterop.NativeRecord040* pPtr;

	[global::System.Runtime.CompilerServices.SpecialNameAttribute]
	public unsafe global::ManagedUI.Interop.NativeBlockSmall16* op_MemberSelection()
	{
		// Reinterprets the holder's first pointer-sized slot as a NativeBlockSmall16 pointer and
		// returns it.
		global::ManagedUI.Interop.NativeBlockSmall16* retValue = *(global::ManagedUI.Interop.NativeBlockSmall16**)(this.pPtr);
		global::System.GC.KeepAlive(this);
		return retValue;
	}

	public unsafe void reset()
	{
		// Resets the holder through Module1. Dispose_ManagedObjects calls this only after it has
		// detached the observer.
		global::Module1.ResetArrowDirectionValuesObserver(this.pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop
{
	/// <summary>
	/// Class providing editing facilities for an editable enum.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplayAttribute("{DebuggerDisplay,nq}")]
	public abstract class ArrowDirectionEditableValue : global::ManagedUI.Interop.NativeViewModelBase11, global::System.IDisposable
	{
		#region properties
		/// <summary>
		/// Set once both value observers have been detached. It stops Dispose_ManagedObjects from
		/// repeating the detach and reset work.
		/// </summary>
		private bool m_IsDisposed;

		private global::System.Windows.Input.ICommand m_EnterKeyCommand;

		/// <summary>
		/// Abstract hook that derived classes implement to add an entry to the given collection for
		/// the native value at spValue.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> collection, global::NativeInterop.OpaqueBlock96* spValue);

		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> collection, global::NativeInterop.OpaqueBlock96* spValue);

		/// <summary>
		/// Detaches and resets the standard observer, then the recent one, once only. If any call
		/// throws, the flag stays false and the next call starts over.
		/// </summary>
		private unsafe void Dispose_ManagedObjects()
		{
			if (m_IsDisposed)
			{
				return;
			}
			global::Module1.DetachArrowDirectionEditableValueObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachArrowDirectionEditableValueObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[global::System.ComponentModel.DisplayNameAttribute(@"EnterKeyCommand")]
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}
		/// <summary>
		/// Clears EnterKeyCommand and notifies before disposing the old command, so listeners read
		/// null rather than a command that is already disposed. m_InPropertyDestroyer is the base
		/// class's flag.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
			m_EnterKeyCommand = default(global::System.Windows.Input.ICommand);
			RaisePropertyChanged("EnterKeyCommand");
			if (oldValue is global::System.IDisposable)
			{
				((global::System.IDisposable)oldValue).Dispose();
			}
			
			global::System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Backing field for the base Value accessors. ArrowDirectionValue overrides Value with
		/// separate storage.
		/// </summary>
		private global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection m_Value;

		private global::System.Windows.Input.ICommand m_DeleteCommand;

		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		[global::System.ComponentModel.DisplayNameAttribute(@"DeleteCommand")]
		public global::System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
		/// <summary>
		/// Assigning Value here raises no PropertyChanged, so bindings are not refreshed by this
		/// setter.
		/// </summary>
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public virtual global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection Value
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
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsEnabled
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsReadOnly
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsHardLocked
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool IsSoftLocked
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool HasSyntaxError
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool HasValue
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> m_StandardValues;

		private readonly global::ArrowDirectionValuesObserver m_spStandardValuesObserver;

		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> StandardValues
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
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool UseRecentValues
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> m_RecentValues;

		private readonly global::ArrowDirectionValuesObserver m_spRecentValuesObserver;

		[global::System.ComponentModel.CategoryAttribute(@"EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection> RecentValues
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
		/// Shows Value's enum name in braces, read through the virtual property. For example, a
		/// member named B gives {B}, and an undefined value 9 gives {9}.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				string retValue = String.Concat("{", ((global::System.Enum)Value).ToString(), "}");
				global::System.GC.KeepAlive(this);
				return retValue;
			}
		}
		#endregion
		#region overrides
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Full explicit order: detach and reset the observers; then the
					// NativeViewModelBase11 disposal destroys the properties and disposes the
					// model observer and native model handle; then the recent and standard
					// observers are disposed. The finally blocks keep every later step running
					// after a failure.
					Dispose_ManagedObjects();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
					}
					finally
					{
						try
						{
							((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
				return;
			}
			// Finalizer path: the base Dispose does nothing when disposing is false, so no handle
			// or observer is touched here.
			base.Dispose(disposing);
		}
		#endregion
	}
	/// <summary>
	/// Class providing editing facilities for an enum value.
	/// </summary>
	public partial class ArrowDirectionValue : global::ManagedUI.Interop.ArrowDirectionEditableValue
	{
		#region properties
		private bool m_IsDisposed;

		private global::System.Windows.Input.ICommand m_AssignValueCommand;

		[global::System.ComponentModel.DisplayNameAttribute(@"AssignValueCommand")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}
		/// <summary>
		/// Same destroyer order as EnterKeyCommand: set the base flag, clear the field, notify,
		/// then dispose the old command.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
			m_AssignValueCommand = default(global::System.Windows.Input.ICommand);
			RaisePropertyChanged("AssignValueCommand");
			if (oldValue is global::System.IDisposable)
			{
				((global::System.IDisposable)oldValue).Dispose();
			}
			
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region overrides
		/// <summary>
		/// Own storage that replaces the base Value accessors. DebuggerDisplay reads this store
		/// through the virtual call.
		/// </summary>
		public override global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection Value
		{
			get;
			set;
		}
		#endregion
		#region commands
		/// <summary>
		/// Parses a name, a comma-separated list of names, or a numeric string into an
		/// ArrowDirection, case-sensitively, and stores it in Value. Null, empty or unknown text
		/// throws before Value is assigned, and a numeric string such as "5" parses even if no
		/// member has that value.
		/// </summary>
		private void OnAssignValueCommand(global::System.String value)
		{
			Value = (global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection)Enum.Parse(((object)default(global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection)).GetType(), value);
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region destruction
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
public sealed partial class AngularDirectionObserver : global::System.IDisposable
{
	/// <summary>
	/// Native holder for an angular direction observer, released by the same dispose-or-finalize
	/// choice as the other handles.
	/// </summary>
	private unsafe global::NativeInterop.NativeRecord118* pPtr;

	public unsafe void reset()
	{
		global::Module1.ResetAngularDirectionObserver(this.pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
public sealed partial class NativeArrowDirectionHandle : global::System.IDisposable
{
	/// <summary>
	/// Native holder whose first slot holds the arrow direction model pointer.
	/// NativeViewModelBase11 reads that pointer through RawNativeModel.
	/// </summary>
	private unsafe global::NativeInterop.OpaqueBlock45* pPtr;

	public unsafe global::IDraftingSmartDimensionsManager.IEditableArrowDirection* GetModelPointer()
	{
		// Dereferences the holder once and returns the interface pointer stored there.
		// op_MemberSelection reads the same slot and returns the same pointer.
		global::IDraftingSmartDimensionsManager.IEditableArrowDirection* retValue = *(global::IDraftingSmartDimensionsManager.IEditableArrowDirection**)(this.pPtr);
		global::System.GC.KeepAlive(this);
		return retValue;
	}

	[global::System.Runtime.CompilerServices.SpecialNameAttribute]
	public unsafe global::IDraftingSmartDimensionsManager.IEditableArrowDirection* op_MemberSelection()
	{
		global::IDraftingSmartDimensionsManager.IEditableArrowDirection* retValue = *(global::IDraftingSmartDimensionsManager.IEditableArrowDirection**)(this.pPtr);
		global::System.GC.KeepAlive(this);
		return retValue;
	}

	public unsafe void reset()
	{
		// Delegates resetting the held model to Module1. pPtr keeps its value.
		global::Module1.ResetNativeArrowDirectionHandle(this.pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		// Releases through the explicit path and suppresses finalization, so the release routine
		// does not run a second time on the finalize path.
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
