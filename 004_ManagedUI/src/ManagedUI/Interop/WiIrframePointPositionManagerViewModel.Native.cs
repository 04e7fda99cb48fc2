/*
 * Wraps native point-position state for a dialog view model. WireframePointPositionHandle holds a
 * native record whose first slot stores the manager pointer, and returns that pointer on request.
 * PointPositionObserverHandle holds a second native block for an observer.
 * NativePointPositionViewModelBase owns one of each handle, raises PropertyChanged and
 * ErrorsChanged, and keeps a chain of property destroyers with no duplicates. Disposal runs from
 * the derived dialog view model down to the base, which calls DestroyViewModel, then disposes the
 * observer handle, then the model handle; each handle's finalizer takes the FinalizeHandle path
 * instead of DestroyHandle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

public sealed partial class WireframePointPositionHandle : IDisposable
{
	/// <summary>
	/// Points at a native record whose first pointer-sized slot holds the
	/// IWireframePointPositionManager pointer; GetNativeModel and op_MemberSelection read that slot
	/// on every call rather than caching it.
	/// </summary>
	private unsafe NativeInterop.NativeRecord001* pPtr;

	public unsafe IWireframePointPositionManager* GetNativeModel()
	{
		// The double dereference yields the manager pointer stored in the record's first slot, not
		// the record address itself.
		IWireframePointPositionManager* nativeModel = *((IWireframePointPositionManager**)(this.pPtr));
		// Keeps this handle reachable until the read has finished, so its finalizer cannot run
		// FinalizeHandle while the pointer is still being dereferenced.
		GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>
	/// Returns the same manager pointer as GetNativeModel, by the same read.
	/// </summary>
	public unsafe IWireframePointPositionManager* op_MemberSelection()
	{
		IWireframePointPositionManager* nativeModel = *((IWireframePointPositionManager**)(this.pPtr));
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		// Passes the raw record pointer to Module1, which does the reset; the KeepAlive after it
		// stops this handle from being finalized during that call.
		Module1.ResetWireframePointPositionHandle(this.pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// true comes from Dispose() and leads to DestroyHandle; false comes from the finalizer and
		// leads to FinalizeHandle.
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
		// Without this, the finalizer would later call Dispose(false) and also run the
		// FinalizeHandle path on a handle already destroyed.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	~WireframePointPositionHandle()
	{
		// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
		this.Dispose(false);
	}
}

public sealed partial class PointPositionObserverHandle : IDisposable
{
	/// <summary>
	/// Native block for the model observer; only reset and the two-path disposal touch it.
	/// </summary>
	private unsafe NativeInterop.NativeBlock1173* pPtr;

	public unsafe void reset()
	{
		Module1.ResetPointPositionObserverHandle(this.pPtr);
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

	~PointPositionObserverHandle()
	{
		this.Dispose(false);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativePointPositionViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		/// <summary>
		/// Backing delegate for PropertyChanged; it stays null until the first handler is added,
		/// since Delegate.Combine(null, value) returns value.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly WireframePointPositionHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly PointPositionObserverHandle m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		#region Events
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized makes the accessor lock this instance, so concurrent add and remove
			// calls cannot lose a handler during the read-combine-write of the field.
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
			// Copies the field first so that the null check and the call use the same delegate,
			// even if a handler is removed on another thread in between.
			PropertyChangedEventHandler handler = this.m_PropertyChanged;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Virtual so that a derived view model can add dependent notifications, as the dialog view
		/// models do for NumberSelected.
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

		/// <summary>
		/// Wraps propertyName in DataErrorsChangedEventArgs and sends it with this as the sender.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion // Events

		#region Native Model
		[Browsable(false)]
		public unsafe IWireframePointPositionManager* RawNativeModel
		{
			get
			{
				// Reads the manager pointer through the handle on every access.
				IWireframePointPositionManager* nativeModel = this.m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Adds destroyer only if an equal delegate is not already in the chain. Delegates
			// compare by target and method, so registering this.DestroyLengthProperty twice, even
			// as two separate delegate objects, leaves one entry. A null chain always accepts the
			// first destroyer.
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
			// DestroyViewModel runs first, then the observer handle is disposed, and the model
			// handle goes last. The nested finally blocks make each later step run even if an
			// earlier one throws. With disposing false, nothing is released here.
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
			// Stops the runtime from finalizing this object after an explicit Dispose.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion // IDisposable Members
	}
}

namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Adds OK, Apply, Cancel and Help command properties to the native base, each with a destroyer
	/// that clears it.
	/// </summary>
	public class PointPositionDialogViewModel : NativePointPositionViewModelBase, IDisposable
	{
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
			// Marks that a destroyer is running, before the property is cleared and its change is
			// raised.
			this.m_InPropertyDestroyer = (true);
			ICommand oldValue = this.m_OKCommand;
			this.m_OKCommand = (null);
			// The field is already null when listeners hear the change, so a binding that rereads
			// OKCommand gets null rather than a command about to be disposed. The old command is
			// disposed only afterwards, and only if it implements IDisposable.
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
		/// This class's own flag, separate from the base's private m_IsDisposed; it turns true on
		/// the first Dispose(true).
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
					// Runs on every Dispose(true), whatever the flag says, and even if the block
					// above throws.
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path passes straight through to the base.
				base.Dispose(false);
			}
		}
		#endregion // IDisposable Members
	}
}
