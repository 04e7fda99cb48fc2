/*
 * Wraps native fill-holes objects for a WPF-style UI: small handle classes own a pointer to a
 * native slot, and view-model base classes build on those handles. Each view-model constructor
 * stores a handle to the native model and then an observer handle on that model's Model member.
 * The observer's callback raises PropertyChanged with an empty name, so every native change
 * refreshes all bound properties. Disposal runs DestroyProperties, then releases the observer,
 * then the model. DialogViewModel18 adds four command properties, each with a destroy method that
 * clears the property and notifies before disposing the old command.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.ComponentModel;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL;
using ZENVEVEL.ViewModels;
using System.Windows.Input;
using Microsoft.Win32.SafeHandles;

public sealed partial class NativeSurfaceFillHolesHandle : IDisposable
{
	/// <summary>
	/// Points at a storage slot, not at the interface itself; GetHandle and op_MemberSelection
	/// dereference it once, so pPtr must be non-null, while a slot holding null simply yields a
	/// null interface pointer.
	/// </summary>
	private unsafe NativeInterop.NativeCellXenon* pPtr;

	public unsafe ISurfaceFillHolesManager* GetHandle()
	{
		ISurfaceFillHolesManager* result = *(ISurfaceFillHolesManager**)this.pPtr;
		// KeepAlive keeps this wrapper reachable until the slot has been read, so the collector
		// cannot reclaim or finalize it, and release the slot, partway through the read.
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Returns the same pointer as GetHandle; op_MemberSelection is the CLI name for the
	/// member-access (-&gt;) operator, so languages that map that name can use the handle like a
	/// smart pointer.
	/// </summary>
	[SpecialName]
	public unsafe ISurfaceFillHolesManager* op_MemberSelection()
	{
		ISurfaceFillHolesManager* result = *(ISurfaceFillHolesManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Module1.ResetNativeSurfaceFillHolesHandle receives the storage slot, not the interface pointer read by GetHandle.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetNativeSurfaceFillHolesHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The disposing and finalizer paths call different native helpers, ReleaseOnDispose and ReleaseOnFinalize.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The early return keeps the two release paths exclusive: an explicit dispose never also
		// runs ReleaseOnFinalize.
		if (disposing)
		{
			this.ReleaseOnDispose();
			return;
		}
		this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization after the release means the finalizer path, which ends in
		// ReleaseOnFinalize, is not run later for a slot already released here.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeObserverHandle10 : IDisposable
{
	/// <summary>
	/// Slot holding the observer registration; unlike the model handle it exposes no accessor, only
	/// reset and the dispose pair.
	/// </summary>
	private unsafe NativeInterop.NativeBlock0323* pPtr;

	public unsafe void reset()
	{
		Module1.ResetNativeObserverHandle10(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
			return;
		}
		this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel9 : IViewModelBase, IDisposable
	{
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance method locks on this object, so concurrent add and
			// remove calls cannot lose a Combine or Remove; Combine with a null field simply
			// returns the new handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copying the field to a local first means a remove on another thread between the null
			// check and the call cannot leave a null delegate to invoke.
			PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The constructor's model observer calls this with an empty string; by the
			// INotifyPropertyChanged convention that signals that every property may have changed.
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Browsable(false) hides the raw pointer from property grids, which would otherwise list
		/// it when expanding this object through ExpandableObjectConverter.
		/// </summary>
		[Browsable(false)]
		public unsafe ISurfaceFillHolesManager* RawNativeModel
		{
			get
			{
				ISurfaceFillHolesManager* result = this.m_spNativeModel.GetHandle();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// The duplicate check uses delegate equality, meaning the same target and method.
			// Example: registering destroyer A twice leaves an invocation list of [A], so A runs
			// once; registering A and then B gives [A, B], run in that order.
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Nested finally blocks keep a fixed order: DestroyProperties first, then the observer, then the native
		/// model. Each later step runs even if an earlier one throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false nothing is released here, because during finalization the
			// member handles may already have been finalized and must not be touched.
			if (disposing)
			{
				try
				{
					this.DestroyProperties();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						this.m_spNativeModel.Dispose();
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

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly global::NativeSurfaceFillHolesHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly global::NativeObserverHandle10 m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeModelViewModel9(ISurfaceFillHolesManager* manager)
		{
			this.m_spNativeModel = new global::NativeSurfaceFillHolesHandle(manager);
			// The observer watches the Model member inside the native manager through its address,
			// so the manager has to outlive the observer, which is why Dispose releases the
			// observer before the model handle. The lambda captures this, so the observer also
			// keeps this view model reachable.
			this.m_spModelObserver = new global::NativeObserverHandle10(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

	}
}

public sealed partial class FillHolesEditableGeometryHandle : IDisposable
{
	private unsafe NativeInterop.NativeCellWillow* pPtr;

	/// <summary>
	/// Reads the geometry interface pointer out of the slot, in the same way
	/// NativeSurfaceFillHolesHandle.GetHandle reads the manager pointer.
	/// </summary>
	public unsafe ISurfaceFillHolesManager.IEditableGeometryType* GetHandle()
	{
		ISurfaceFillHolesManager.IEditableGeometryType* result = *(ISurfaceFillHolesManager.IEditableGeometryType**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceFillHolesManager.IEditableGeometryType* op_MemberSelection()
	{
		ISurfaceFillHolesManager.IEditableGeometryType* result = *(ISurfaceFillHolesManager.IEditableGeometryType**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetFillHolesEditableGeometryHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
			return;
		}
		this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeGeometryObserverHandle : IDisposable
{
	/// <summary>
	/// Slot holding the observer on the geometry's model; it is reached only through reset and the
	/// dispose pair.
	/// </summary>
	private unsafe NativeInterop.NativeBlock0313* pPtr;

	public unsafe void reset()
	{
		Module1.ResetNativeGeometryObserverHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
			return;
		}
		this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class EditableGeometryViewModelBase2 : IViewModelBase, IDisposable
	{
		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChanged, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChanged, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			global::System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// A get-only auto property; no code shown here assigns it, so any value comes from a
		/// constructor or initializer in this class.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}

		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChanged, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChanged, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}

		[global::System.ComponentModel.Browsable(false)]
		public unsafe global::ISurfaceFillHolesManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				global::ISurfaceFillHolesManager.IEditableGeometryType* result = this.m_spNativeModel.GetHandle();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			// As in NativeModelViewModel9, a destroyer that equals one already in the invocation
			// list is not added a second time.
			if (this.m_PropertyDestroyer == null || global::System.Array.LastIndexOf<global::System.Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Order matters: DestroyProperties runs, then the geometry observer is disposed, then the native
			// geometry. Each step still runs if an earlier one fails.
			if (disposing)
			{
				try
				{
					this.DestroyProperties();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						this.m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly global::FillHolesEditableGeometryHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly global::NativeGeometryObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private global::System.Action m_PropertyDestroyer;

		/// <summary>
		/// Holds the host's value, with an observer of its model that reports its changes here.
		/// </summary>
		protected unsafe EditableGeometryViewModelBase2(global::ISurfaceFillHolesManager.IEditableGeometryType* value)
		{
			this.m_spNativeModel = new global::FillHolesEditableGeometryHandle(value);
			// Here the observed model is reached through value->Value.Model, so the observer
			// watches the Model inside the geometry's Value member. That member must stay valid
			// until the observer is disposed.
			this.m_spModelObserver = new global::NativeGeometryObserverHandle(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}
	}
}

namespace ZENVEVEL.ViewModels
{
	public class DialogViewModel18 : ManagedUI.Interop.NativeModelViewModel9, IDisposable
	{
		protected unsafe DialogViewModel18(ISurfaceFillHolesManager* manager)
			: base(manager)
		{
		}

		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return this.m_OKCommand;
			}
		}

		/// <summary>
		/// The command field is cleared and PropertyChanged is raised before the old command is
		/// disposed, so bindings read null rather than a disposed command. Only commands that
		/// implement IDisposable are disposed.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			// This flag is set here and is not cleared in any method shown.
			this.m_InPropertyDestroyer = true;
			ICommand okcommand = this.m_OKCommand;
			this.m_OKCommand = null;
			base.RaisePropertyChanged("OKCommand");
			IDisposable disposable = okcommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return this.m_ApplyCommand;
			}
		}

		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand applyCommand = this.m_ApplyCommand;
			this.m_ApplyCommand = null;
			base.RaisePropertyChanged("ApplyCommand");
			IDisposable disposable = applyCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return this.m_CancelCommand;
			}
		}

		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand cancelCommand = this.m_CancelCommand;
			this.m_CancelCommand = null;
			base.RaisePropertyChanged("CancelCommand");
			IDisposable disposable = cancelCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand helpCommand = this.m_HelpCommand;
			this.m_HelpCommand = null;
			base.RaisePropertyChanged("HelpCommand");
			IDisposable disposable = helpCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The flag is set on the first disposing call; base.Dispose(true) runs in the finally
		/// block on every call, including repeated ones, and also when the try block throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					bool isDisposed = this.m_IsDisposed;
					if (!isDisposed)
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
				// The empty try exists only to pair with the finally block; the finalizer path
				// just forwards to base.Dispose(false).
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private bool m_IsDisposed;

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;
	}
}

public sealed partial class NativeEditableHandle : IDisposable
{
	/// <summary>
	/// Slot for a native record; only op_MemberSelection reads it, and it returns the stored
	/// NativeBlockSmall39 pointer.
	/// </summary>
	private unsafe NativeInterop.NativeRecord063* pPtr;

	[SpecialName]
	public unsafe NativeBlockSmall39* op_MemberSelection()
	{
		NativeBlockSmall39* result = *(NativeBlockSmall39**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetNativeEditableHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
			return;
		}
		this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
