/*
 * Wraps native line-tangent-through-point state for a dialog view model.
 * WireframeLineTangentHandle owns a native record and reads the manager pointer from its first
 * slot on request. ModelObserverHandle13 owns the observer's native block.
 * NativeTangentViewModelBase holds one of each, carries PropertyChanged and ErrorsChanged with
 * locked accessors, and collects property destroyers without duplicates. ActionDialogViewModel
 * adds OK, Apply, Cancel and Help commands and forwards its manager to the base constructor, whose
 * teardown order is DestroyViewModel, then the observer handle, then the model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

public sealed partial class WireframeLineTangentHandle : IDisposable
{
	/// <summary>
	/// Record whose first pointer-sized slot stores the manager pointer; that slot is re-read on
	/// every request.
	/// </summary>
	private unsafe NativeInterop.NativeRecordCedar* pPtr;

	public unsafe IWireframeLineTangentThroughPointManager* GetNativeModel()
	{
		// Casting to a pointer-to-pointer and dereferencing fetches the stored manager pointer;
		// returning pPtr itself would hand out the record, not the manager.
		IWireframeLineTangentThroughPointManager* nativeModel = *((IWireframeLineTangentThroughPointManager**)(this.pPtr));
		// Prevents collection, and so finalization, of the handle before the read above has
		// finished.
		GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>
	/// Same read and same result as GetNativeModel.
	/// </summary>
	public unsafe IWireframeLineTangentThroughPointManager* op_MemberSelection()
	{
		IWireframeLineTangentThroughPointManager* nativeModel = *((IWireframeLineTangentThroughPointManager**)(this.pPtr));
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		// Module1 resets the record through the pointer; the KeepAlive after it keeps the handle
		// from being finalized in the middle of the call.
		Module1.ResetWireframeLineTangentHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal goes to DestroyHandle; the finalizer's call with false goes to
		// FinalizeHandle.
		if (disposing)
		{
			this.DestroyHandle();
		}
		else
		{
			this.FinalizeHandle();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// After an explicit Dispose the finalizer is suppressed, so only one of the two release
		// paths runs for this handle.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	~WireframeLineTangentHandle()
	{
		// Reached only if Dispose() was never called.
		this.Dispose(false);
	}
}

public sealed partial class ModelObserverHandle13 : IDisposable
{
	/// <summary>
	/// Observer block; it gets the same reset and two-path disposal as the model handle.
	/// </summary>
	private unsafe NativeInterop.NativeBlock1154* pPtr;

	public unsafe void reset()
	{
		Module1.ResetModelObserverHandle13(this.pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyHandle();
		}
		else
		{
			this.FinalizeHandle();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	~ModelObserverHandle13()
	{
		this.Dispose(false);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeTangentViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Owns the native record that the manager pointer is read from; it is released last during
		/// disposal.
		/// </summary>
		protected readonly WireframeLineTangentHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		/// <summary>
		/// Owns the observer block; it is released before m_spNativeModel.
		/// </summary>
		private readonly ModelObserverHandle13 m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		#region Events
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized makes add and remove lock this instance, so the combine-and-store on
			// m_PropertyChanged cannot interleave between threads.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = ((PropertyChangedEventHandler)(Delegate.Combine(this.m_PropertyChanged, value)));
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = ((PropertyChangedEventHandler)(Delegate.Remove(this.m_PropertyChanged, value)));
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Snapshot of the handler list, so removing a handler between the check and the call
			// cannot turn the call into a null dereference.
			PropertyChangedEventHandler handler = this.m_PropertyChanged;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// The tangent manager view model overrides this to raise EnableEndpoint1 and
		/// EnableEndpoint2 after NumberSelected.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Combine(this.m_ErrorsChanged, value)));
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Remove(this.m_ErrorsChanged, value)));
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion // Events

		#region Native Model
		[Browsable(false)]
		public unsafe IWireframeLineTangentThroughPointManager* RawNativeModel
		{
			get
			{
				// Fetches the pointer through the handle on every access.
				IWireframeLineTangentThroughPointManager* nativeModel = this.m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a destroyer that is already in the chain. Delegate equality is by target and
			// method, so a second registration of the same instance method adds nothing, even as a
			// new delegate object. A null chain accepts the first destroyer.
			if (((this.m_PropertyDestroyer == null) || (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
			{
				this.m_PropertyDestroyer = ((Action)(Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
			}
			GC.KeepAlive(this);
		}
		#endregion // Native Model

		#region IDisposable Members
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Disposing false releases nothing here. For true, the nested finally blocks make sure
			// the observer handle and then the model handle are disposed, even if DestroyViewModel
			// or the observer disposal throws.
			if (disposing)
			{
				try
				{
					this.DestroyViewModel();
				}
				finally
				{
					try
					{
						((IDisposable)(this.m_spModelObserver)).Dispose();
					}
					finally
					{
						((IDisposable)(this.m_spNativeModel)).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Suppresses finalization of this view model once it has been disposed explicitly.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion // IDisposable Members
	}
}

namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Supplies OK, Apply, Cancel and Help command properties, each cleared by its own destroyer.
	/// </summary>
	public class ActionDialogViewModel : NativeTangentViewModelBase, IDisposable
	{
		/// <summary>
		/// Passes the manager pointer unchanged to the base constructor; nothing else is set here.
		/// </summary>
		protected unsafe ActionDialogViewModel(IWireframeLineTangentThroughPointManager* manager)
			: base(manager)
		{
		}

		#region ViewModel Property: OKCommand
		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return this.m_OKCommand;
			}
		}
		private ICommand m_OKCommand;

		private void DestroyOKCommandProperty()
		{
			// Set before the field is cleared, to mark that a destroyer is at work.
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_OKCommand;
			this.m_OKCommand = (null);
			// Listeners are notified after the field is null and before the old command is
			// disposed, so a rebinding reads null. The old value is disposed only if it implements
			// IDisposable.
			this.RaisePropertyChanged("OKCommand");
			if (((oldValue as IDisposable) != null))
			{
				((IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // ViewModel Property: OKCommand
		#region ViewModel Property: ApplyCommand
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return this.m_ApplyCommand;
			}
		}
		private ICommand m_ApplyCommand;

		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_ApplyCommand;
			this.m_ApplyCommand = (null);
			this.RaisePropertyChanged("ApplyCommand");
			if (((oldValue as IDisposable) != null))
			{
				((IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // ViewModel Property: ApplyCommand
		#region ViewModel Property: CancelCommand
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return this.m_CancelCommand;
			}
		}
		private ICommand m_CancelCommand;

		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_CancelCommand;
			this.m_CancelCommand = (null);
			this.RaisePropertyChanged("CancelCommand");
			if (((oldValue as IDisposable) != null))
			{
				((IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // ViewModel Property: CancelCommand
		#region ViewModel Property: HelpCommand
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}
		private ICommand m_HelpCommand;

		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_HelpCommand;
			this.m_HelpCommand = (null);
			this.RaisePropertyChanged("HelpCommand");
			if (((oldValue as IDisposable) != null))
			{
				((IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // ViewModel Property: HelpCommand
		#region IDisposable Members
		/// <summary>
		/// A flag separate from the base's private one, set to true by the first Dispose(true).
		/// </summary>
		private bool m_IsDisposed = false;

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if ((m_IsDisposed == false))
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// The base teardown runs on every Dispose(true), whether or not the flag was
					// already set.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion // IDisposable Members
	}
}
