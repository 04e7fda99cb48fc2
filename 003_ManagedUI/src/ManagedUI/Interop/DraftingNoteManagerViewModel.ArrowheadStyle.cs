/*
 * Wraps a host-side editable arrowhead style in a view model that data binding can use.
 * NativeArrowheadStyleHandle holds the block that yields the IEditableArrowheadStyle pointer,
 * NativeArrowheadStyleObserver holds the observer registered on that object's Value.Model, and
 * NativeArrowheadStyleViewModelBase owns one of each for its lifetime. ArrowheadStyleModelBase
 * adds the EnterKey command slot and status flags. ArrowheadStyleModel reads and writes Value
 * straight through RawNativeModel and can set it from a string through AssignValueCommand.
 * Commands set through the private setters register a destroyer, so Dispose(true) first nulls and
 * disposes them, then disposes the observer, then the handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM.Commands;

#region Helper Classes

public sealed unsafe partial class NativeArrowheadStyleHandle : IDisposable
{
	/// <summary>
	/// Points to a native block whose first field is the IEditableArrowheadStyle pointer. Both get
	/// and op_MemberSelection read it by treating pPtr as a pointer to a pointer.
	/// </summary>
	private NativeLayouts.NativeBlob007* pPtr;

	#region Properties
	public IDraftingNoteManager.IEditableArrowheadStyle* @get()
	{
		IDraftingNoteManager.IEditableArrowheadStyle* ret = *(IDraftingNoteManager.IEditableArrowheadStyle**)pPtr;
		// Keeps this wrapper reachable until the pointer has been read through pPtr, so the
		// collector cannot reclaim it while the read is still under way.
		GC.KeepAlive(this);
		return ret;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public IDraftingNoteManager.IEditableArrowheadStyle* op_MemberSelection()
	{
		IDraftingNoteManager.IEditableArrowheadStyle* ret = *(IDraftingNoteManager.IEditableArrowheadStyle**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}

	#endregion

	#region Functions
	public void reset()
	{
		// The view model calls this during unregistration, after commands are cleared and before
		// the handle itself is disposed.
		Module1.ResetArrowheadStyleHandle(pPtr);
		GC.KeepAlive(this);
	}
	#endregion

	#region IDisposable Implementation

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Follows DestroyNative so that no finalizer on this object runs later and takes the
		// FinalizeNative path as well.
		System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion
}

public sealed unsafe partial class NativeArrowheadStyleObserver : IDisposable
{
	private NativeLayouts.NativeRecord63* pPtr;

	#region Functions
	public void reset(ManagedUI.Interop.OpaqueBlock001* ptr)
	{
		Module1.ResetArrowheadStyleObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}
	#endregion

	#region IDisposable Implementation

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion
}

#endregion // Helper Classes

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeArrowheadStyleViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Runs the combined command destroyer with null, which calls each registered setter. Each
		/// setter nulls its command, raises PropertyChanged for it and disposes the old command if
		/// it implements IDisposable.
		/// </summary>
		private void UnregisterNativeModel()
		{
			System.Action<System.Windows.Input.ICommand> commandDestroyer = m_CommandDestroyer;
			// A command assigned twice registers two setters. The first call nulls it; the second
			// finds old and new both null and does nothing. Clearing the field afterwards stops a
			// second unregistration from repeating this.
			if (commandDestroyer != null)
			{ commandDestroyer( null); m_CommandDestroyer = null; }
			List<Delegate>.Enumerator propertyDestroyerEnum = m_PropertyDestroyers.GetEnumerator();
			// Each delegate is called through DynamicInvoke with one null argument. It must take
			// exactly one parameter that accepts null, or DynamicInvoke throws.
			while (propertyDestroyerEnum.MoveNext())
			{
				Delegate propertyDestroyer = propertyDestroyerEnum.Current;
				propertyDestroyer.DynamicInvoke(new object[] {null});
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		#region INotifyPropertyChanged Implementation
		public virtual event PropertyChangedEventHandler PropertyChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if ( handler != null) handler(sender, args);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion // INotifyPropertyChanged Implementation

		#region INotifyDataErrorInfo Implementation
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if ( handler != null) handler(sender, args);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		#endregion // INotifyDataErrorInfo Implementation

		#region Properties

		/// <summary>
		/// Each read goes through the handle, so after UnregisterNativeModel resets it, the result
		/// depends on the host reset routine. ArrowheadStyleModel.Value dereferences this pointer
		/// on every get and set.
		/// </summary>
		public unsafe global::IDraftingNoteManager.IEditableArrowheadStyle* RawNativeModel
		{
			get
			{
				global::IDraftingNoteManager.IEditableArrowheadStyle* nativeHandle = m_spNativeModel.get();
				GC.KeepAlive(this);
				return nativeHandle;
			}
		}
		#endregion
		#region Functions
		protected readonly NativeArrowheadStyleHandle m_spNativeModel;
		private readonly NativeArrowheadStyleObserver m_spModelObserverImpl;
		private bool m_IsDisposed = false;
		private Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		/// <summary>
		/// Holds the host's value for the life of the view model, with an observer of its model
		/// that reports its changes here.
		/// </summary>
		protected unsafe NativeArrowheadStyleViewModelBase(global::IDraftingNoteManager.IEditableArrowheadStyle* value)
		{
			m_spNativeModel = new NativeArrowheadStyleHandle(value);
			// The lambda captures this and raises PropertyChanged("Value"). This callback, not the
			// Value setter, is what tells bindings that Value changed.
			m_spModelObserverImpl = new NativeArrowheadStyleObserver((OpaqueBlock001*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
		}

		protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
		{
			m_CommandDestroyer += setter;
			GC.KeepAlive(this);
		}
		#endregion

		#region IDisposable Implementation

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Each step sits in the finally of the one before. A throw while unregistering
				// still disposes the observer, and a throw there still disposes the handle. If
				// several steps throw, the last exception is the one that escapes.
				try { UnregisterNativeModel(); }
				finally
				{
					try { m_spModelObserverImpl.Dispose(); }
					finally { m_spNativeModel.Dispose(); }
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}

	public abstract class ArrowheadStyleModelBase : global::ManagedUI.Interop.NativeArrowheadStyleViewModelBase, IDisposable
	{
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle m_Value;

		protected unsafe ArrowheadStyleModelBase(global::IDraftingNoteManager.IEditableArrowheadStyle* value)
			: base(value)
		{
		}

		#region Properties
		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
			private set 
			{
				// Every non-null assignment registers a setter, even a repeat of the same command,
				// so that unregistration can null it. A null assignment registers nothing.
				if (value != null)
					RegisterCommandDestroyer((cmdDestroyer) => { this.EnterKeyCommand = cmdDestroyer; });
				System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
				if (oldValue != value)
				{
					m_EnterKeyCommand = value;
					// PropertyChanged fires before the old command is disposed, so handlers see
					// the new command while the old one is still usable.
					RaisePropertyChanged("EnterKeyCommand");
					if (oldValue is IDisposable)
						((IDisposable)oldValue).Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		/// <summary>
		/// These flags are plain auto-properties: setting them raises no PropertyChanged, and U1
		/// marshals each as one byte.
		/// </summary>
		public Boolean IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public Boolean HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		#endregion //~ Properties

		#region IDisposable Implementation

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try 
				{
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
	}

	public class ArrowheadStyleModel : global::ManagedUI.Interop.ArrowheadStyleModelBase
	{
		#region Command Functions

		private System.Windows.Input.ICommand m_AssignValueCommand;
		[DisplayName("AssignValue")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
			private set 
			{
				if (value != null)
					RegisterCommandDestroyer((cmdDestroyer) => { this.AssignValueCommand = cmdDestroyer; });
				System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
				if (oldValue != value)
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					if (oldValue is IDisposable)
						((IDisposable)oldValue).Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe ArrowheadStyleModel(global::IDraftingNoteManager.IEditableArrowheadStyle* value)
			: base(value)
		{
			AssignValueCommand = new DelegateCommand<String>(OnAssignValueCommand);
		}

		/// <summary>
		/// Read and set on the host's value, so m_Value in the base class goes unused through
		/// Value.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle Value
		{
			get { return (ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)RawNativeModel->Value.GetValue(); }
			// No PropertyChanged is raised here. Bindings learn of the change only if the host
			// calls back the observer that the base constructor set up.
			set { RawNativeModel->Value.SetValue((int)value); }
		}

		private void OnAssignValueCommand(String value)
		{
			// Enum.Parse is case-sensitive and also accepts numeric text. For example, "7" yields
			// (ArrowheadStyle)7 and reaches SetValue as 7 even if no member has that value. A null
			// argument throws ArgumentNullException, and an empty or unknown name throws
			// ArgumentException.
			this.Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle)Enum.Parse(typeof(ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle), value);
			GC.KeepAlive(this);
		}
		#endregion
		#region IDisposable Implementation

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try 
				{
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
		#endregion
	}
}
