/*
 * Supplies the native-backed base for leader type view models. NativeLeaderTypeViewModelBase owns
 * a NativeLeaderTypeHandle for the host IEditableLeaderType and a NativeLeaderTypeObserver made
 * from ObserveModel on its Value.Model, and raises PropertyChanged("Value") from the observer
 * callback. It implements INotifyPropertyChanged and INotifyDataErrorInfo. Dispose(true) nulls
 * registered commands, calls the property destroyers, resets the handle, then disposes the
 * observer and finally the handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

#region Native Classes

public sealed unsafe partial class NativeLeaderTypeObserver : IDisposable
{
	/// <summary>
	/// The view model builds this wrapper from the ObserveModel result cast to OpaqueBlock004*.
	/// </summary>
	private NativeLayouts.NativeRecord66* pPtr;

	#region Functions
	public void reset(ManagedUI.Interop.OpaqueBlock004* ptr)
	{
		Module1.ResetLeaderTypeObserver(pPtr, ptr);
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

#endregion // Native Classes

namespace ManagedUI.Interop
{
	#region Automation Code

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeLeaderTypeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Calling the combined destroyer with null runs every registered command setter in order.
		/// Each one clears its command, raises PropertyChanged and disposes the old command if it
		/// implements IDisposable.
		/// </summary>
		private void UnregisterNativeModel()
		{
			System.Action<System.Windows.Input.ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{ commandDestroyer( null); m_CommandDestroyer = null; }
			List<Delegate>.Enumerator propertyDestroyerEnum = m_PropertyDestroyers.GetEnumerator();
			while (propertyDestroyerEnum.MoveNext())
			{
				Delegate propertyDestroyer = propertyDestroyerEnum.Current;
				// DynamicInvoke passes one null argument, so each delegate must take exactly one
				// parameter that accepts null, or the call throws.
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
		/// Reads through the handle on every access, so its result after UnregisterNativeModel
		/// resets the handle depends on the host reset routine.
		/// </summary>
		public unsafe global::IDraftingNoteManager.IEditableLeaderType* RawNativeModel
		{
			get
			{
				global::IDraftingNoteManager.IEditableLeaderType* nativeHandle = m_spNativeModel.get();
				GC.KeepAlive(this);
				return nativeHandle;
			}
		}
		#endregion
		#region Functions
		protected readonly NativeLeaderTypeHandle m_spNativeModel;
		private readonly NativeLeaderTypeObserver m_spModelObserverImpl;
		private bool m_IsDisposed = false;
		private Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		/// <summary>
		/// Holds the host's value for the life of the view model, with an observer of its model
		/// that reports its changes here.
		/// </summary>
		protected unsafe NativeLeaderTypeViewModelBase(global::IDraftingNoteManager.IEditableLeaderType* value)
		{
			m_spNativeModel = new NativeLeaderTypeHandle(value);
			// The handle is built first. The callback captures this and is the only source of
			// PropertyChanged("Value") for leader type view models.
			m_spModelObserverImpl = new NativeLeaderTypeObserver((OpaqueBlock004*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
		}

		protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
		{
			// += appends rather than replaces, so the same property can be registered more than
			// once. A repeat null assignment during unregistration then changes nothing.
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
				// Nested finally blocks make the observer and then the handle get disposed even if
				// an earlier step throws. Dispose(false) does nothing in this class.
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

	#endregion // Automation Code
}
