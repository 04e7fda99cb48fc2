/*
 * Surface-offset counterparts of the interop wrappers: sealed handle and observer classes that
 * each own one native pointer, a view-model base that keeps event handlers and a list of property
 * destroyers, and a dialog view model with OK, Apply, Cancel and Help commands. The view model
 * reaches its native manager through SurfaceOffsetHandle. Its Dispose tears down the model, then
 * the observer, then the handle, each step in a finally block. Each handle and observer releases
 * its pointer through DestroyPointer when disposed explicitly and through FinalizePointer
 * otherwise. Each command destroyer clears its command, raises PropertyChanged for it, and
 * disposes it if it implements IDisposable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.PerformanceData;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

public sealed partial class SurfaceOffsetHandle : global::System.IDisposable
{
	/// <summary>
	/// Native record holding the offset-manager pointer in its first slot.
	/// </summary>
	private unsafe global::NativeInterop.NativeSpanOnyx* pPtr;
	
	public unsafe global::ISurfaceOffsetManager* GetOffsetManager()
	{
		// Reads the first pointer-sized slot of the record; GetOffsetManager and
		// op_MemberSelection return the same value.
		global::ISurfaceOffsetManager* result = *(global::ISurfaceOffsetManager**)pPtr;
		global::System.GC.KeepAlive(this);
		return result;
	}
	
	[global::System.Runtime.CompilerServices.SpecialName]
	public unsafe global::ISurfaceOffsetManager* op_MemberSelection()
	{
		global::ISurfaceOffsetManager* result = *(global::ISurfaceOffsetManager**)pPtr;
		global::System.GC.KeepAlive(this);
		return result;
	}
	
	public unsafe void reset()
	{
		// GC.KeepAlive keeps this wrapper alive until the native reset returns.
		global::Module1.ResetOffsetManagerPointer(this.pPtr);
		global::System.GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
	{
		// Explicit disposal destroys the pointer, while the finalizer path uses FinalizePointer.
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
		// The pointer is already released, so finalization is skipped.
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
public sealed partial class SurfaceOffsetObserver : global::System.IDisposable
{
	private unsafe global::NativeInterop.NativeBlock0493* pPtr;
	
	public unsafe void reset()
	{
		// Resets the observer's native record; the wrapper stays alive until the call returns.
		global::Module1.ResetOffsetObserverPointer(this.pPtr);
		global::System.GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
	{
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
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class SurfaceOffsetViewModel : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
	{
		/// <summary>
		/// Static, so all instances share these four strings.
		/// </summary>
		public static global::System.String IsInvalidPropertyName;
		
		public static global::System.String ErrorSeverity;
		
		public static global::System.String WarningSeverity;
		
		public static global::System.String InformationSeverity;
		
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler = null;
		
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler = null;
		
		/// <summary>
		/// Owns the offset-manager pointer; RawNativeModel reads it, and Dispose releases it last.
		/// </summary>
		protected readonly global::SurfaceOffsetHandle m_spNativeModel;
		
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		
		/// <summary>
		/// Set by each property destroyer before it clears its member.
		/// </summary>
		protected global::System.Boolean m_InPropertyDestroyer;
		
		private readonly global::SurfaceOffsetObserver m_spModelObserver;
		
		private global::System.Boolean m_IsDisposed;
		
		/// <summary>
		/// Combined destroyers registered by derived classes; each is kept at most once.
		/// </summary>
		private global::System.Action m_PropertyDestroyer = null;
		
		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized locks on this instance, so concurrent add and remove calls cannot
				// lose a handler.
				m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChangedHandler, value);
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
			// A local copy keeps a concurrent remove from nulling the delegate between the check
			// and the call.
			global::System.ComponentModel.PropertyChangedEventHandler e = m_PropertyChangedHandler;
			if (e == null)
			{
			}
			else
			{
				e.Invoke(sender, args);
			}
		}
		
		public virtual void RaisePropertyChanged(global::System.String propertyName)
		{
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
			// A null or empty name reports errors for the whole object.
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public unsafe global::ISurfaceOffsetManager* RawNativeModel
		{
			get
			{
				// The handle keeps ownership of the pointer, and Dispose releases it, so callers
				// must not hold it afterward.
				global::ISurfaceOffsetManager* result = m_spNativeModel.GetOffsetManager();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}
		
		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			// Delegates with the same target and method are equal, so registering one twice leaves
			// a single entry.
			if (this.m_PropertyDestroyer == null || global::System.Array.LastIndexOf<global::System.Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			global::System.GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
			// With disposing false this level releases nothing.
			if (disposing)
			{
				try
				{
					// Each later step runs in a finally, so the observer and then the handle are
					// disposed even if DestroyModel throws.
					this.DestroyModel();
				}
				finally
				{
					try
					{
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
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}
namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Adds four dialog command properties, each paired with a destroyer that clears it.
	/// </summary>
	public class DialogViewModel22 : global::ManagedUI.Interop.SurfaceOffsetViewModel, global::System.IDisposable
	{
		private global::System.Boolean m_IsDisposed;
		
		private global::System.Windows.Input.ICommand m_OKCommand;
		
		private global::System.Windows.Input.ICommand m_ApplyCommand;
		
		private global::System.Windows.Input.ICommand m_CancelCommand;
		
		private global::System.Windows.Input.ICommand m_HelpCommand;
		
		[global::System.ComponentModel.DisplayName("OKCommand")]
		public global::System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return this.m_OKCommand;
			}
		}
		
		private void DestroyOKCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Clearing and notifying before disposal lets bindings drop the command before it is
			// disposed.
			global::System.Windows.Input.ICommand t = this.m_OKCommand;
			this.m_OKCommand = null;
			this.RaisePropertyChanged("OKCommand");
			// Commands that are not IDisposable yield null here and are only cleared.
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
		
		[global::System.ComponentModel.DisplayName("ApplyCommand")]
		public global::System.Windows.Input.ICommand ApplyCommand
		{
			get
			{
				return this.m_ApplyCommand;
			}
		}
		
		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Same order as the OK command: clear, notify, then dispose if possible.
			global::System.Windows.Input.ICommand t = this.m_ApplyCommand;
			this.m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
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
		
		[global::System.ComponentModel.DisplayName("CancelCommand")]
		public global::System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return this.m_CancelCommand;
			}
		}
		
		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Same order as the OK command: clear, notify, then dispose if possible.
			global::System.Windows.Input.ICommand t = this.m_CancelCommand;
			this.m_CancelCommand = null;
			this.RaisePropertyChanged("CancelCommand");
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
		
		[global::System.ComponentModel.DisplayName("HelpCommand")]
		public global::System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}
		
		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Same order as the OK command: clear, notify, then dispose if possible.
			global::System.Windows.Input.ICommand t = this.m_HelpCommand;
			this.m_HelpCommand = null;
			this.RaisePropertyChanged("HelpCommand");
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
						// Sets the flag once; the base teardown still runs in the finally block.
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
					// Finalizer path: passes straight to the base, which releases nothing.
					base.Dispose(false);
				}
			}
		}
	}
}
public sealed partial class EditableGeometryHandle4 : global::System.IDisposable
{
	private unsafe global::NativeInterop.NativeSpanNimbus* pPtr;
	
	public unsafe global::ISurfaceOffsetManager.IEditableGeometryType* GetGeometry()
	{
		// Reads the first pointer-sized slot of the record as the geometry pointer, the same value
		// op_MemberSelection returns.
		global::ISurfaceOffsetManager.IEditableGeometryType* result = *(global::ISurfaceOffsetManager.IEditableGeometryType**)pPtr;
		global::System.GC.KeepAlive(this);
		return result;
	}
	
	[global::System.Runtime.CompilerServices.SpecialName]
	public unsafe global::ISurfaceOffsetManager.IEditableGeometryType* op_MemberSelection()
	{
		global::ISurfaceOffsetManager.IEditableGeometryType* result = *(global::ISurfaceOffsetManager.IEditableGeometryType**)pPtr;
		global::System.GC.KeepAlive(this);
		return result;
	}
	
	public unsafe void reset()
	{
		// Resets the geometry record through Module1 while this wrapper is kept alive.
		global::Module1.ResetGeometryPointer(this.pPtr);
		global::System.GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
	{
		if (disposing)
		{
			// Explicit disposal destroys the pointer, and finalization uses FinalizePointer.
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
public sealed partial class EditableGeometryObserver2 : global::System.IDisposable
{
	private unsafe global::NativeInterop.NativeBlock0483* pPtr;
	
	public unsafe void reset()
	{
		// Resets the geometry observer's record; Dispose releases it the same way as the other
		// wrappers.
		global::Module1.ResetGeometryObserverPointer(this.pPtr);
		global::System.GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
	{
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
