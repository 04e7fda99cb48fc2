/*
 * Wraps native editable methods for a surface-fillet-to-curves manager, a direction method and an
 * original surface method, as managed view models that bindings and property grids can observe.
 * Each kind is built in layers. A model base holds a handle to the native model and a model
 * observer, and raises PropertyChanged and ErrorsChanged. An abstract view model adds commands, a
 * value, state flags and standard and recent value collections, each collection paired with a
 * values observer. For direction, an assignable subclass reads and writes the value straight on
 * the native model. The sealed wrapper types hold one native pointer each, dereference or reset it
 * through Module1, and release it on dispose or finalize.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Collections.ObjectModel;
using DirectionMethod = ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.DirectionMethod;
using OriginalSurfaceMethod = ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class DirectionMethodModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// These are static, so each string is shared by every DirectionMethodModelBase instance
		/// rather than held per object.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Backing delegate for PropertyChanged; null means no subscribers, which
		/// raise_PropertyChanged checks before invoking.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Readonly handle to the native editable direction method; RawNativeModel reads through
		/// it, and Dispose(true) disposes it as its last step.
		/// </summary>
		protected readonly NativeDirectionHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set to true by the derived Destroy...Property methods just before they clear a command
		/// and raise PropertyChanged for it.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private readonly NativeDirectionObserver m_spModelObserver;

		private bool m_IsDisposed = false;
		/// <summary>
		/// Multicast list of teardown callbacks, built up by RegisterPropertyDestroyer.
		/// </summary>
		private Action m_PropertyDestroyer = null;

		/// <summary>
		/// MethodImplOptions.Synchronized locks on the instance, so two threads adding or removing
		/// at once cannot both build from the same old delegate and drop one subscriber.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
				// Keeps this object from being collected before this point; the same call ends
				// most members in this file.
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copying to a local means a concurrent remove between the null check and the call
			// cannot leave the call pointing at null.
			PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(sender, args);
			}
		}
		/// <summary>
		/// Uses this as the sender; it is virtual, so a subclass can change how notifications go
		/// out.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			return;
		}

		/// <summary>
		/// MarshalAs(U1) marks the bool as a single byte for native interop, as on the other bool
		/// properties here.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
			if (errorsChanged != null)
			{
				errorsChanged(sender, args);
			}
		}
		/// <summary>
		/// Unlike RaisePropertyChanged this is not virtual, so subclasses cannot intercept error
		/// notifications here.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			return;
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Browsable(false) hides it from property grids; the pointer is not cached, so each read
		/// goes through m_spNativeModel, which Dispose(true) disposes.
		/// </summary>
		[Browsable(false)]
		public unsafe ISurfaceFilletToCurvesManager.IEditableDirectionMethod* RawNativeModel
		{
			get
			{
				ISurfaceFilletToCurvesManager.IEditableDirectionMethod* @__ret = this.m_spNativeModel.GetNativePointer();
				GC.KeepAlive(this);
				return @__ret;
			}
		}
		/// <summary>
		/// Skips a destroyer already in the invocation list. Delegate equality compares target and
		/// method, so registering the same instance method twice leaves one entry. The first call,
		/// with the field still null, just stores the delegate.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each step sits in a finally, so UnregisterHandlers, then the model observer, then the
		/// native handle all run even if an earlier step throws. With disposing false this type
		/// releases nothing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.UnregisterHandlers();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// SuppressFinalize runs after Dispose(true) has released everything, so the finalizer path
		/// does not run as well.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

public sealed partial class DirectionValuesObserver : IDisposable
{
	/// <summary>
	/// Points at native storage whose first field is itself a pointer; op_MemberSelection reads
	/// that field.
	/// </summary>
	private unsafe NativeInterop.NativeRecord064* pPtr;

	/// <summary>
	/// Dereferences pPtr once and returns the stored pointer, not pPtr itself.
	/// </summary>
	public unsafe ManagedUI.Interop.NativeBlockSmall40* op_MemberSelection()
	{
		ManagedUI.Interop.NativeBlockSmall40* @__ret = *(ManagedUI.Interop.NativeBlockSmall40**)this.pPtr;
		GC.KeepAlive(this);
		return @__ret;
	}

	/// <summary>
	/// DestroyRegisteredHandlers calls this only after passing the stored pointer to
	/// ReleaseDirectionValuesObserver, so the release sees the pointer before it is reset.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetDirectionValuesPointer(this.pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The dispose path calls ReleaseOnDispose, and the finalizer path, with disposing false, calls
	/// ReleaseOnFinalize.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// nq drops the quotes, so the debugger shows the DebuggerDisplay string, the value wrapped in
	/// braces.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class DirectionMethodViewModel : DirectionMethodModelBase, IDisposable
	{
		/// <summary>
		/// Private, so it is separate from the base's field of the same name; it guards
		/// DestroyRegisteredHandlers only.
		/// </summary>
		private bool m_IsDisposed = false;
		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;
		/// <summary>
		/// Used only by this type's Value accessors; an override of Value bypasses it.
		/// </summary>
		private DirectionMethod __Value;
		private ObservableCollection<DirectionMethod> __StandardValues;
		private ObservableCollection<DirectionMethod> __RecentValues;
		/// <summary>
		/// Created in the constructor and disposed in Dispose(true) after the base has released the
		/// native model.
		/// </summary>
		private readonly DirectionValuesObserver m_spStandardValuesObserver;
		private readonly DirectionValuesObserver m_spRecentValuesObserver;
		/// <summary>
		/// Subclasses convert the native value and add it to the collection. This is how the
		/// standard and recent lists are kept in step with the native side.
		/// </summary>
		/// <summary>
		/// The standard and recent values start empty, their observers holding none.
		/// </summary>
		protected unsafe DirectionMethodViewModel(ISurfaceFilletToCurvesManager.IEditableDirectionMethod* value)
			: base(value)
		{
			this.m_spStandardValuesObserver = new DirectionValuesObserver();
			this.m_spRecentValuesObserver = new DirectionValuesObserver();
			// Assigned through the plain setters, which store the collection without raising
			// PropertyChanged.
			this.StandardValues = new ObservableCollection<DirectionMethod>();
			this.RecentValues = new ObservableCollection<DirectionMethod>();
		}

		protected abstract unsafe void AddCollectionValue(ObservableCollection<DirectionMethod> collection, NativeInterop.OpaqueBlock120* spValue);
		/// <summary>
		/// Counterpart to AddCollectionValue for values taken away on the native side; it gets the
		/// same collection and native value pointer.
		/// </summary>
		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<DirectionMethod> collection, NativeInterop.OpaqueBlock120* spValue);
		/// <summary>
		/// For each observer, the native observer is released through the pointer it holds, then
		/// its pointer is reset; standard goes before recent. Once m_IsDisposed is true the early
		/// return skips all native calls, so a second Dispose releases nothing twice.
		/// </summary>
		private unsafe void DestroyRegisteredHandlers()
		{
			if (m_IsDisposed)
			{
				return;
			}
			Module1.ReleaseDirectionValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
			this.m_spStandardValuesObserver.reset();
			Module1.ReleaseDirectionValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
			this.m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return this.m_EnterKeyCommand;
			}
		}

		/// <summary>
		/// The field is cleared before PropertyChanged is raised, so a handler that reads
		/// EnterKeyCommand sees null. The old command is disposed only after listeners have been
		/// told, and only if it implements IDisposable.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand v_Prop_Value = this.m_EnterKeyCommand;
			this.m_EnterKeyCommand = null;
			this.RaisePropertyChanged("EnterKeyCommand");
			IDisposable dispVal_0 = v_Prop_Value as IDisposable;
			if (dispVal_0 != null)
			{
				dispVal_0.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return this.m_DeleteCommand;
			}
		}
		/// <summary>
		/// Stores the value in a field with no change notification;
		/// AssignableDirectionMethodViewModel overrides it to go to the native model.
		/// </summary>
		[Category("EditableValue")]
		public virtual DirectionMethod Value
		{
			get
			{
				return this.__Value;
			}
			set
			{
				this.__Value = value;
			}
		}

		/// <summary>
		/// This and the flags below are auto-properties; setting them raises no PropertyChanged.
		/// </summary>
		[Category("EditableValue")]
		public bool IsEnabled
		{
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
		/// The setter swaps the whole collection with no notification; AddCollectionValue and
		/// RemoveCollectionValue change whichever collection they are passed.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<DirectionMethod> StandardValues
		{
			get
			{
				return this.__StandardValues;
			}
			set
			{
				this.__StandardValues = value;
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
		public ObservableCollection<DirectionMethod> RecentValues
		{
			get
			{
				return this.__RecentValues;
			}
			set
			{
				this.__RecentValues = value;
			}
		}

		/// <summary>
		/// Reads the virtual Value, so for the assignable subclass the debugger display reads the
		/// native model; an enum value of a named member shows as its name in braces, and any other
		/// value as its number.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				string __ret = "{" + this.Value.ToString() + "}";
				GC.KeepAlive(this);
				return __ret;
			}
		}

		/// <summary>
		/// The order runs derived to base: release the collection observers' native objects, let
		/// the base unregister and dispose its observer and handle, then dispose the recent and
		/// standard observers. On the finalizer path only base.Dispose(false) runs, and the
		/// collection observers are left alone.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DestroyRegisteredHandlers();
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
							this.m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								this.m_spStandardValuesObserver.Dispose();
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
					base.Dispose(false);
				}
			}
		}
	}

	public partial class AssignableDirectionMethodViewModel : DirectionMethodViewModel
	{
		/// <summary>
		/// A private flag of its own, set once in Dispose; it is separate from the flags in the
		/// base types.
		/// </summary>
		private bool m_IsDisposed = false;
		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Browsable(false) keeps this command out of property grids, though bindings can still use
		/// it.
		/// </summary>
		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
		}

		/// <summary>
		/// Follows the same order as DestroyEnterKeyCommandProperty: clear, notify, then dispose
		/// the old command if it is IDisposable.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand v_Prop_Value = this.m_AssignValueCommand;
			this.m_AssignValueCommand = null;
			this.RaisePropertyChanged("AssignValueCommand");
			IDisposable dispVal_0 = v_Prop_Value as IDisposable;
			if (dispVal_0 != null)
			{
				dispVal_0.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This auto-property replaces the base backing field. Writes through this type do not
		/// reach the base field that DebuggerDisplay reads when called on the base type.
		/// </summary>
		/// <summary>
		/// Read and set on the host's value; its change comes back through the observer.
		/// </summary>
		public override unsafe DirectionMethod Value
		{
			get
			{
				// Casts the native int straight to the enum, so an integer with no matching member
				// still comes back as an unnamed DirectionMethod value.
				return (DirectionMethod)this.RawNativeModel->Value.GetValue();
			}
			set
			{
				// The enum goes to native code as an int; the managed field of the base type is
				// not written.
				this.RawNativeModel->Value.SetValue((int)value);
			}
		}

		/// <summary>
		/// Enum.Parse takes a member name or a numeric string, matching case: "2" gives the value 2
		/// even if no member has it, an unknown name or an empty string throws ArgumentException,
		/// and null throws ArgumentNullException. The result goes through the Value setter to the
		/// native model.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
			this.Value = (DirectionMethod)Enum.Parse(typeof(DirectionMethod), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets its own flag, then always hands on to the base with the same disposing value, so
		/// the base order stays the same.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

public sealed partial class OriginalSurfaceMethodHandle : IDisposable
{
	/// <summary>
	/// Points at native storage whose first field is the native original surface method pointer.
	/// </summary>
	private unsafe NativeInterop.NativeCellZephyr* pPtr;

	/// <summary>
	/// Returns the same dereferenced pointer as op_MemberSelection; RawNativeModel in
	/// OriginalSurfaceMethodModelBase calls this one.
	/// </summary>
	public unsafe ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* GetNativeMethod()
	{
		ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* @__ret = *(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod**)this.pPtr;
		GC.KeepAlive(this);
		return @__ret;
	}

	public unsafe ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* op_MemberSelection()
	{
		ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* @__ret = *(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod**)this.pPtr;
		GC.KeepAlive(this);
		return @__ret;
	}

	/// <summary>
	/// Hands pPtr to Module1.ResetOriginalSurfaceMethodPointer.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetOriginalSurfaceMethodPointer(this.pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// As in the other wrappers, disposing picks ReleaseOnDispose and the finalizer path picks
	/// ReleaseOnFinalize.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class OriginalSurfaceModelObserver : IDisposable
{
	/// <summary>
	/// Held by OriginalSurfaceMethodModelBase as its model observer and disposed there after
	/// UnregisterHandlers.
	/// </summary>
	private unsafe NativeInterop.NativeBlock034* pPtr;

	public unsafe void reset()
	{
		Module1.ResetOriginalSurfaceModelObserverPointer(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class OriginalSurfaceMethodModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Static, so shared by all OriginalSurfaceMethodModelBase instances, separately from the
		/// DirectionMethodModelBase copies.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the native editable original surface method; RawNativeModel reaches it through
		/// GetNativeMethod.
		/// </summary>
		protected readonly OriginalSurfaceMethodHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;
		private readonly OriginalSurfaceModelObserver m_spModelObserver;

		private bool m_IsDisposed = false;
		private Action m_PropertyDestroyer = null;

		/// <summary>
		/// Locks on the instance for add and remove, matching the direction model base.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// A local copy keeps the null check and the call on the same delegate.
			PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(sender, args);
			}
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			return;
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
			if (errorsChanged != null)
			{
				errorsChanged(sender, args);
			}
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			return;
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Read fresh on each access; once Dispose(true) has disposed the handle, this pointer
		/// should not be used.
		/// </summary>
		[Browsable(false)]
		public unsafe ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* RawNativeModel
		{
			get
			{
				ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* @__ret = this.m_spNativeModel.GetNativeMethod();
				GC.KeepAlive(this);
				return @__ret;
			}
		}
		/// <summary>
		/// Duplicates are found by delegate equality, same target and method, so a destroyer
		/// appears once however often it is registered.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The nested finally blocks keep the order of unregister, observer, then handle, even when
		/// a step throws; disposing false does nothing here.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.UnregisterHandlers();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

public sealed partial class OriginalSurfaceValuesObserver : IDisposable
{
	/// <summary>
	/// The first field of this native storage is the pointer that op_MemberSelection returns.
	/// </summary>
	private unsafe NativeInterop.NativeRecord065* pPtr;

	public unsafe ManagedUI.Interop.NativeBlockSmall41* op_MemberSelection()
	{
		ManagedUI.Interop.NativeBlockSmall41* @__ret = *(ManagedUI.Interop.NativeBlockSmall41**)this.pPtr;
		GC.KeepAlive(this);
		return @__ret;
	}

	/// <summary>
	/// Called by DestroyRegisteredHandlers right after ReleaseOriginalSurfaceValuesObserver has
	/// used the stored pointer.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetOriginalSurfaceValuesPointer(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// Shows the value's ToString in braces, without quotes, in the debugger.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class OriginalSurfaceMethodViewModel : OriginalSurfaceMethodModelBase, IDisposable
	{
		/// <summary>
		/// Private to this class, so it does not share state with the base's m_IsDisposed.
		/// </summary>
		private bool m_IsDisposed = false;
		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;
		private OriginalSurfaceMethod __Value;
		private ObservableCollection<OriginalSurfaceMethod> __StandardValues;
		private ObservableCollection<OriginalSurfaceMethod> __RecentValues;
		private readonly OriginalSurfaceValuesObserver m_spStandardValuesObserver;
		private readonly OriginalSurfaceValuesObserver m_spRecentValuesObserver;
		/// <summary>
		/// The standard and recent values start empty, their observers holding none.
		/// </summary>
		protected unsafe OriginalSurfaceMethodViewModel(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* value)
			: base(value)
		{
			this.m_spStandardValuesObserver = new OriginalSurfaceValuesObserver();
			this.m_spRecentValuesObserver = new OriginalSurfaceValuesObserver();
			this.StandardValues = new ObservableCollection<OriginalSurfaceMethod>();
			this.RecentValues = new ObservableCollection<OriginalSurfaceMethod>();
		}

		/// <summary>
		/// The subclass turns the native value into an OriginalSurfaceMethod and adds it to the
		/// collection it is given.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, NativeInterop.OpaqueBlock121* spValue);
		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<OriginalSurfaceMethod> collection, NativeInterop.OpaqueBlock121* spValue);
		/// <summary>
		/// Releases the standard observer, then the recent one, each before resetting its pointer;
		/// the flag makes repeat calls return at once.
		/// </summary>
		private unsafe void DestroyRegisteredHandlers()
		{
			if (m_IsDisposed)
			{
				return;
			}
			Module1.ReleaseOriginalSurfaceValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
			this.m_spStandardValuesObserver.reset();
			Module1.ReleaseOriginalSurfaceValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
			this.m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return this.m_EnterKeyCommand;
			}
		}

		/// <summary>
		/// Clears the command before notifying, so handlers read null, then disposes the old value
		/// if it is IDisposable.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand v_Prop_Value = this.m_EnterKeyCommand;
			this.m_EnterKeyCommand = null;
			this.RaisePropertyChanged("EnterKeyCommand");
			IDisposable dispVal_0 = v_Prop_Value as IDisposable;
			if (dispVal_0 != null)
			{
				dispVal_0.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return this.m_DeleteCommand;
			}
		}
		/// <summary>
		/// Plain field storage with no notification; an override can send it to the native model
		/// instead.
		/// </summary>
		[Category("EditableValue")]
		public virtual OriginalSurfaceMethod Value
		{
			get
			{
				return this.__Value;
			}
			set
			{
				this.__Value = value;
			}
		}

		[Category("EditableValue")]
		public bool IsEnabled
		{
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
		[Category("EditableValue")]
		public ObservableCollection<OriginalSurfaceMethod> StandardValues
		{
			get
			{
				return this.__StandardValues;
			}
			set
			{
				this.__StandardValues = value;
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
		public ObservableCollection<OriginalSurfaceMethod> RecentValues
		{
			get
			{
				return this.__RecentValues;
			}
			set
			{
				this.__RecentValues = value;
			}
		}

		/// <summary>
		/// The virtual Value means an override's getter runs here, whenever a debugger shows the
		/// object.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				string __ret = "{" + this.Value.ToString() + "}";
				GC.KeepAlive(this);
				return __ret;
			}
		}

		/// <summary>
		/// Same order as the direction view model: release handlers, dispose the base model, then
		/// the recent and standard observers; the finalizer path only calls base.Dispose(false).
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DestroyRegisteredHandlers();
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
							this.m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								this.m_spStandardValuesObserver.Dispose();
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
					base.Dispose(false);
				}
			}
		}
	}
}
