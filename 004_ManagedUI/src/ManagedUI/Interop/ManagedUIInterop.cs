/*
 * Wraps a native editable geometry-type value and its surface-net manager in view models that data
 * binding can use. NativeModelViewModel12 holds the native pointer in a handle and registers a
 * native observer that raises PropertyChanged when the model changes. It also keeps a combined
 * delegate of per-property destroyers. EditableValueViewModel8 adds the editable-value properties
 * and two list observers, and AssignableValueViewModel4 routes Value through the native object and
 * adds a command that assigns it by enum name. SurfaceNetManagerViewModel builds one of these for
 * its geometry type and adds mode and rechain commands. Dispose(bool) runs from the most derived
 * override upward, and each override calls its base inside a finally block so an exception at one
 * level does not skip the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.PerformanceData;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security;
namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeModelViewModel12 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
	{
		/// <summary>
		/// Static, so these four strings are shared by every instance of the class rather than kept
		/// per view model.
		/// </summary>
		public static global::System.String IsInvalidPropertyName;
		
		public static global::System.String ErrorSeverity;
		
		public static global::System.String WarningSeverity;
		
		public static global::System.String InformationSeverity;
		
		/// <summary>
		/// Backing delegate for PropertyChanged; it stays null while no handler is attached, and
		/// raise_PropertyChanged checks for that.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler = null;
		
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler = null;
		
		/// <summary>
		/// Owns the native model pointer; RawNativeModel reads through it, and Dispose releases it
		/// as the very last step.
		/// </summary>
		protected readonly global::NativeModelHandle15 m_spNativeModel;
		
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		
		/// <summary>
		/// Set to true by each property destroyer before it clears and disposes its member.
		/// </summary>
		protected global::System.Boolean m_InPropertyDestroyer;
		
		/// <summary>
		/// Native observer of the model, created in the constructor; Dispose releases it before the
		/// model handle.
		/// </summary>
		private readonly global::ModelObserver3 m_spModelObserver;
		
		private global::System.Boolean m_IsDisposed;
		
		/// <summary>
		/// Multicast delegate collecting the destroyers that derived constructors register;
		/// RegisterPropertyDestroyer adds each one at most once.
		/// </summary>
		private global::System.Action m_PropertyDestroyer = null;
		
		/// <summary>
		/// Holds the host's value, with an observer of its model that reports its changes here.
		/// </summary>
		protected unsafe NativeModelViewModel12(global::ISurfaceNetManager.IEditableGeometryType* value)
		{
			this.m_spNativeModel = new global::NativeModelHandle15(value);
			// The observer watches the Model member of the value and raises PropertyChanged with
			// an empty name, which bindings read as every property having changed, so one native
			// notification refreshes all bound values.
			this.m_spModelObserver = new global::ModelObserver3(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(global::System.String.Empty)));
		}
		
		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while each rebuilds the immutable delegate and stores it back.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChangedHandler, value);
				// Keeps this object reachable until the accessor has finished, so the garbage
				// collector cannot collect it partway through the call.
				global::System.GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Copying to a local first means a handler removed on another thread after the null
			// check cannot leave the delegate null at the call.
			global::System.ComponentModel.PropertyChangedEventHandler e = m_PropertyChangedHandler;
			if (e == null)
			{
			}
			else
			{
				// Handlers run in the order they were added; if one throws, the later ones are not
				// called and the exception reaches the caller.
				e.Invoke(sender, args);
			}
		}
		
		public virtual void RaisePropertyChanged(global::System.String propertyName)
		{
			// RaisePropertyChanged passes this view model as sender; a null or empty name refers
			// to all properties.
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		public virtual global::System.Boolean HasErrors 
		{
			// MarshalAs U1 marshals the bool as a single byte for native callers.
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}
		
		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(global::System.Object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			// Same local-copy pattern as raise_PropertyChanged, for the same reason.
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> e = m_ErrorsChangedHandler;
			if (e == null)
			{
			}
			else
			{
				e.Invoke(sender, args);
			}
		}
		
		public void RaiseErrorsChanged(global::System.String propertyName)
		{
			// A null or empty property name reports errors for the object as a whole rather than
			// for one property.
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		
		public global::System.Boolean IsInvalid 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public unsafe global::ISurfaceNetManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				// The pointer stays owned by m_spNativeModel, which Dispose releases, so callers
				// must not keep it past Dispose.
				global::ISurfaceNetManager.IEditableGeometryType* result = m_spNativeModel.get();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}
		
		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			// Delegates compare equal by target and method, so registering the same method of the
			// same object twice leaves one entry, and the destroyer runs once rather than twice.
			if (this.m_PropertyDestroyer == null || global::System.Array.LastIndexOf<global::System.Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				// Combine with a null first argument returns the destroyer itself, which starts
				// the list.
				this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			global::System.GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
			// With disposing false this level releases nothing; only explicit disposal tears down
			// the native state.
			if (disposing)
			{
				try
				{
					// Runs first, while the observer and handle still exist; each later step sits
					// in a finally, so an exception here still disposes the observer and then the
					// handle.
					this.DestroyModel();
				}
				finally
				{
					try
					{
						// The observer is disposed before the handle that holds the model it
						// watches.
						global::System.IDisposable obj = (global::System.IDisposable)m_spModelObserver;
						obj.Dispose();
					}
					finally
					{
						try
						{
							global::System.IDisposable obj = (global::System.IDisposable)m_spNativeModel;
							obj.Dispose();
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
			// The native state is already released, so the finalizer need not run for this object.
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}

public sealed partial class NativeObserver2 : global::System.IDisposable
{
	/// <summary>
	/// Native record this wrapper owns; op_MemberSelection reads through it, and reset and Dispose
	/// release it.
	/// </summary>
	private unsafe global::NativeInterop.NativeRecord072* pPtr;
	
	[global::System.Runtime.CompilerServices.SpecialName]
	public unsafe global::ManagedUI.Interop.NativeBlockSmall48* op_MemberSelection()
	{
		// Treats the record as starting with a pointer and returns that first pointer-sized slot,
		// so pPtr must point to a valid record when this is called.
		global::ManagedUI.Interop.NativeBlockSmall48* result = *(global::ManagedUI.Interop.NativeBlockSmall48**)pPtr;
		global::System.GC.KeepAlive(this);
		return result;
	}
	
	public unsafe void reset()
	{
		// Hands the pointer to Module1 for reset; GC.KeepAlive keeps this wrapper alive until the
		// native call returns.
		global::Module1.ResetObserverPointer(this.pPtr);
		global::System.GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
	{
		// Explicit disposal destroys the pointer, while the finalizer path uses FinalizePointer
		// instead.
		if (disposing)
		{
			this.DestroyPointer();
		}
		else
		{
			this.FinalizePointer();
		}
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
	/// The debugger shows the DebuggerDisplay property unquoted, because of nq.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModel8 : global::ManagedUI.Interop.NativeModelViewModel12, global::System.IDisposable
	{
		private global::System.Boolean m_IsDisposed;
		
		private global::System.Windows.Input.ICommand m_EnterKeyCommand;
		
		private global::System.Windows.Input.ICommand m_DeleteCommand;
		
		private global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType m_Value;
		
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> m_StandardValues = null;
		
		private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> m_RecentValues = null;
		
		/// <summary>
		/// Observers for the standard and recent value lists; DestroyObservers detaches and resets
		/// them, and Dispose releases the wrappers afterward.
		/// </summary>
		private readonly global::NativeObserver2 m_spStandardValuesObserver;
		
		private readonly global::NativeObserver2 m_spRecentValuesObserver;
		
		/// <summary>
		/// The host keeps no standard or recent values of this value, so both observers are empty.
		/// </summary>
		protected unsafe EditableValueViewModel8(global::ISurfaceNetManager.IEditableGeometryType* value)
			: base(value)
		{
			this.m_spStandardValuesObserver = new global::NativeObserver2(null);
			this.m_spRecentValuesObserver = new global::NativeObserver2(null);
		}
		
		/// <summary>
		/// Derived classes decide how one native value is added to or removed from StandardValues
		/// or RecentValues.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockAmber* spValue);
		
		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockAmber* spValue);
		
		private unsafe void DestroyObservers()
		{
			// Once this level is disposed, a second call returns at once instead of detaching or
			// resetting the observers again.
			if (this.m_IsDisposed)
			{
				return;
			}
			// Detach uses the object that op_MemberSelection reads, so it has to come before reset
			// for each observer.
			global::Module1.DetachObserver(this.m_spStandardValuesObserver.op_MemberSelection());
			this.m_spStandardValuesObserver.reset();
			global::Module1.DetachObserver(this.m_spRecentValuesObserver.op_MemberSelection());
			this.m_spRecentValuesObserver.reset();
			if (this.m_IsDisposed)
			{
			}
			else
			{
				this.m_IsDisposed = true;
			}
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		[global::System.ComponentModel.DisplayName("EnterKeyCommand")]
		public global::System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return this.m_EnterKeyCommand;
			}
		}
		
		private void DestroyEnterKeyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Take the command and clear the field before notifying, so bindings read null instead
			// of a command that is about to be disposed.
			global::System.Windows.Input.ICommand t = this.m_EnterKeyCommand;
			this.m_EnterKeyCommand = null;
			this.RaisePropertyChanged("EnterKeyCommand");
			// A command need not implement IDisposable; then as yields null and nothing is
			// disposed.
			global::System.IDisposable iDisposable = t as global::System.IDisposable;
			if (iDisposable == null)
			{
			}
			else
			{
				iDisposable.Dispose();
			}
			global::System.GC.KeepAlive(this);
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		[global::System.ComponentModel.DisplayName("DeleteCommand")]
		public global::System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return this.m_DeleteCommand;
			}
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public virtual global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType Value
		{
			get
			{
				// A plain field at this level that raises no notification;
				// AssignableValueViewModel4 overrides Value to go through the native model.
				return this.m_Value;
			}
			
			set
			{
				this.m_Value = value;
			}
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean IsEnabled 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean IsReadOnly 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean IsHardLocked 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean IsSoftLocked 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean HasSyntaxError 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean HasValue 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> StandardValues
		{
			get
			{
				return this.m_StandardValues;
			}
			
			set
			{
				// The setter swaps the whole collection without notification, so bindings stay on
				// the old instance until the next refresh.
				this.m_StandardValues = value;
			}
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean UseRecentValues 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Boolean CanRemoveRecentValues 
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType> RecentValues
		{
			get
			{
				return this.m_RecentValues;
			}
			
			set
			{
				this.m_RecentValues = value;
			}
		}
		
		protected virtual global::System.String DebuggerDisplay
		{
			get
			{
				global::System.String suffix = "}";
				// Value is virtual, so in AssignableValueViewModel4 the debugger display reads the
				// native model; for Mesh the result is "{Mesh}".
				global::System.String str = this.Value.ToString();
				global::System.String result = "{" + str + suffix;
				global::System.GC.KeepAlive(this);
				return result;
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					// Observers are detached first, then the base disposes the model, its observer
					// and its handle, and only afterward are the recent and then the standard
					// observer wrappers disposed.
					this.DestroyObservers();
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
							global::System.IDisposable obj = (global::System.IDisposable)m_spRecentValuesObserver;
							obj.Dispose();
						}
						finally
						{
							try
							{
								global::System.IDisposable obj = (global::System.IDisposable)m_spStandardValuesObserver;
								obj.Dispose();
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
					// Finalizer path: this level releases nothing and passes the call on to its
					// base.
					base.Dispose(false);
				}
			}
		}
	}
}
namespace ManagedUI.Interop
{
	public abstract class AssignableValueViewModel4 : global::ManagedUI.Interop.EditableValueViewModel8
	{
		private global::System.Boolean m_IsDisposed;
		
		private global::System.Windows.Input.ICommand m_AssignValueCommand;
		
		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		protected unsafe AssignableValueViewModel4(global::ISurfaceNetManager.IEditableGeometryType* value)
			: base(value)
		{
			// Creates the command, then registers its destroyer at once, so the shared destroyer
			// list can clear and dispose it.
			this.m_AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<global::System.String>(this.OnAssignValueCommand);
			this.RegisterPropertyDestroyer(this.DestroyAssignValueCommandProperty);
		}
		
		[global::System.ComponentModel.DisplayName("AssignValueCommand")]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return this.m_AssignValueCommand;
			}
		}
		
		private void DestroyAssignValueCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand t = this.m_AssignValueCommand;
			this.m_AssignValueCommand = null;
			this.RaisePropertyChanged("AssignValueCommand");
			global::System.IDisposable iDisposable = t as global::System.IDisposable;
			if (iDisposable == null)
			{
			}
			else
			{
				iDisposable.Dispose();
			}
			global::System.GC.KeepAlive(this);
		}
		
		public override unsafe global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType Value
		{
			// Casts the native value to GeometryType; 2 gives Mesh, and an unlisted number still
			// casts, to a value without a name.
			get { return (global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType)this.RawNativeModel->Value.GetValue(); }
			// Writes the enum's underlying number, such as 1 for Sheet; no PropertyChanged is
			// raised here, so views refresh when the model observer reports the change.
			set { this.RawNativeModel->Value.SetValue((global::System.Int32)value); }
		}
		
		private void OnAssignValueCommand(global::System.String value)
		{
			// geometryType.GetType() supplies typeof(GeometryType) to Enum.Parse.
			global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType geometryType = global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType.Surface;
			// Enum.Parse is case-sensitive here: "Sheet" stores 1, "sheet" throws
			// ArgumentException, null throws ArgumentNullException, and a numeric string such as
			// "2" parses to Mesh.
			this.Value = (global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType)global::System.Enum.Parse(geometryType.GetType(), value);
			global::System.GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.m_IsDisposed)
					{
					}
					else
					{
						// Sets this level's flag once, then always passes control to the base in
						// the finally block.
						this.m_IsDisposed = true;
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
	}
}
namespace ZENVEVEL.ViewModels
{
	public partial class SurfaceNetManagerViewModel : global::ZENVEVEL.ViewModels.DialogViewModel21
	{
		private global::System.Boolean m_IsDisposed;
		
		private global::System.Windows.Input.ICommand m_SetModeCommand;
		
		private global::System.Windows.Input.ICommand m_RechainAllCommand;
		
		private global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;
		
		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe SurfaceNetManagerViewModel(global::ISurfaceNetManager* manager)
			: base(manager)
		{
			// Each member is created and its destroyer registered right after it, pairing creation
			// with teardown in the shared list.
			this.m_GeometryTypeAs = new global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
			this.RegisterPropertyDestroyer(this.DestroyGeometryTypeAsProperty);
			// Changes to the manager's mode model raise PropertyChanged for Mode alone, unlike the
			// empty name the base observer sends.
			this.m_pModeObserver = global::Module1.ObserveModel(&manager->GetMode()->Model, () => RaisePropertyChanged("Mode"));
			this.RegisterPropertyDestroyer(this.DestroyModeObserver);
			this.m_SetModeCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<global::System.String>(this.OnSetModeCommand);
			this.RegisterPropertyDestroyer(this.DestroySetModeCommandProperty);
			// The command ignores its parameter and calls RechainAll on the current native manager
			// each time it runs.
			this.m_RechainAllCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<global::System.Object>(parameter => this.RawNativeModel->RechainAll());
			this.RegisterPropertyDestroyer(this.DestroyRechainAllCommandProperty);
		}
		
		public global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.EditableGeometryTypeViewModel GeometryTypeAs
		{
			get
			{
				return this.m_GeometryTypeAs;
			}
		}
		
		[global::System.ComponentModel.DisplayName("SetModeCommand")]
		public global::System.Windows.Input.ICommand SetModeCommand
		{
			get
			{
				return this.m_SetModeCommand;
			}
		}
		
		private void DestroySetModeCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand t = this.m_SetModeCommand;
			this.m_SetModeCommand = null;
			this.RaisePropertyChanged("SetModeCommand");
			global::System.IDisposable iDisposable = t as global::System.IDisposable;
			if (iDisposable == null)
			{
			}
			else
			{
				iDisposable.Dispose();
			}
			global::System.GC.KeepAlive(this);
		}
		
		[global::System.ComponentModel.DisplayName("RechainAllCommand")]
		public global::System.Windows.Input.ICommand RechainAllCommand
		{
			get
			{
				return this.m_RechainAllCommand;
			}
		}
		
		private void DestroyRechainAllCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand t = this.m_RechainAllCommand;
			this.m_RechainAllCommand = null;
			this.RaisePropertyChanged("RechainAllCommand");
			global::System.IDisposable iDisposable = t as global::System.IDisposable;
			if (iDisposable == null)
			{
			}
			else
			{
				iDisposable.Dispose();
			}
			global::System.GC.KeepAlive(this);
		}
		
		private void DestroyGeometryTypeAsProperty()
		{
			this.m_InPropertyDestroyer = true;
			global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.EditableGeometryTypeViewModel t = this.m_GeometryTypeAs;
			this.m_GeometryTypeAs = null;
			this.RaisePropertyChanged("GeometryTypeAs");
			// The child is a view model, so it is always IDisposable; a non-null child runs its
			// whole Dispose chain, releasing its observers and handle.
			global::System.IDisposable iDisposable = t;
			if (iDisposable == null)
			{
			}
			else
			{
				iDisposable.Dispose();
			}
			global::System.GC.KeepAlive(this);
		}
		
		private void OnSetModeCommand(global::System.String value)
		{
			global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode selectionMode = global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode.Along;
			// Parses by name, case-sensitively, so "Across" sets mode 1; an unknown name throws
			// before Mode changes.
			this.Mode = (global::ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode)global::System.Enum.Parse(selectionMode.GetType(), value);
			global::System.GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.m_IsDisposed)
					{
					}
					else
					{
						// Sets the flag once; the base teardown then runs in the finally block
						// whether or not this part throws.
						this.m_IsDisposed = true;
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
		
		public partial class EditableGeometryTypeViewModel : global::ManagedUI.Interop.AssignableValueViewModel4
		{
			private global::System.Boolean m_IsDisposed;
			
			/// <summary>
			/// Adds nothing of its own: the geometry-type behavior comes from
			/// AssignableValueViewModel4.
			/// </summary>
			public unsafe EditableGeometryTypeViewModel(global::ISurfaceNetManager.IEditableGeometryType* value)
				: base(value)
			{
			}
			
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
			{
				if (disposing)
				{
					try
					{
						if (this.m_IsDisposed)
						{
						}
						else
						{
							this.m_IsDisposed = true;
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
		}
		
		/// <summary>
		/// These numbers are what Value passes to the native model and reads back, so renumbering
		/// them changes the stored values.
		/// </summary>
		public enum GeometryType
		{
			Surface = 0,
			Sheet = 1,
			Mesh = 2
		}
		
		/// <summary>
		/// OnSetModeCommand parses command parameters against these names.
		/// </summary>
		public enum SelectionMode
		{
			Along = 0,
			Across = 1,
			Average = 2
		}
	}
}
