using System;
using System.ComponentModel;
using ManagedUI.Interop;


namespace ManagedUI.Interop
{
	/// <summary>
	/// This class is a viewmodel class in Managed/C# code that can notify clients of changes.
	/// It also provides a unmanaged native model that can be passed to unmanaged code on request.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ObservableViewModelBase2 : ManagedUI.Interop.IViewModelBase, IDisposable
	{
		#region PropertyChanged

		/// <summary>
		/// These static names are null until set elsewhere, so readers must allow for null.
		/// </summary>
		public static string IsInvalidPropertyName = null;
		public static string ErrorSeverity = null;
		public static string WarningSeverity = null;
		public static string InformationSeverity = null;
		private PropertyChangedEventHandler PropertyChanged_F;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler during the Combine and Remove steps.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.PropertyChanged_F = (PropertyChangedEventHandler)System.Delegate.Combine(this.PropertyChanged_F, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.PropertyChanged_F = (PropertyChangedEventHandler)System.Delegate.Remove(this.PropertyChanged_F, value);
				GC.KeepAlive(this);
			}
		}

		#region PropertyChanged optimisation code
		// These methods have been provided to reduce the size of the code generated
		// in each calling location, and to optimise the call to an event handler with
		// no registered subscribers.
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
            // Copying to a local first means a handler removed on another thread cannot cause a
            // null call; with no subscribers nothing is raised.
            var handler = PropertyChanged_F;
		    handler?.Invoke(sender, args);
		}
		#endregion PropertyChanged optimisation code

		#region OnPropertyChanged
		// An OnPropertyChanged method, to simplify firing the event.
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The sender is always this instance, even when a derived class raises the event.
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion OnPropertyChanged

		#endregion
		#region ErrorsChanged

		private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged_F;

		public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			// Locked on the instance like PropertyChanged, so that handler lists are updated one
			// at a time.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ErrorsChanged_F = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(ErrorsChanged_F, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ErrorsChanged_F = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(ErrorsChanged_F, value);
				GC.KeepAlive(this);
			}
		}

		#region ErrorsChanged optimisation code
		// These methods have been provided to reduce the size of the code generated
		// in each calling location, and to optimise the call to an event handler with
		// no registered subscribers.
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
            var handler = ErrorsChanged_F;
		    handler?.Invoke(sender, args);
		}
		#endregion ErrorsChanged optimisation code

		#region OnErrorsChanged
		/// <summary>
		/// A null or empty name is passed through unchanged; by INotifyDataErrorInfo convention
		/// that means errors for the whole object.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion OnErrorsChanged

		#endregion
		#region Native Model

		/// <summary>
		/// Readonly owned handle; it is disposed last in Dispose, after the observer that watches
		/// the model.
		/// </summary>
		protected readonly NativeModelHandle3 m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		[Browsable(false)]
		public unsafe NativeModel* RawNativeModel
		{
			get
			{
				// The native pointer is valid only while m_spNativeModel is undisposed; callers
				// must not keep it past Dispose.
				NativeModel* result = m_spNativeModel.get();
				GC.KeepAlive(this);
				return result;
			}
		}

		#endregion
		#region Construction/Destruction

		/// <summary>
		/// Prepares the object for destruction.
		/// </summary>
		/// <param name="disposing">
		/// True if representing a deterministic dispose operation.
		/// False if being called from the finalizer.
		/// </param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Only the deterministic path frees the handles; the finalizer path here does nothing,
			// and each handle has its own finalizer.
			if (disposing)
			{
				// Nested finally blocks make sure the observer and then the model are still
				// disposed if an earlier step throws.
				try
				{
					// NOTE: This block must not throw
				    this.DestroyProperties();
				}
				finally
				{
					// The observer is released before the model it observes, so it never outlives
					// its target.
					try
					{
						((IDisposable)m_spModelObserver).Dispose();
					}
					finally
					{
						((IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			// Finalization is suppressed only after a successful Dispose(true); if that throws,
			// the finalizer stays armed.
			Dispose(true);
			GC.SuppressFinalize(this);
			// Since the JIT extends the scope of local pointers to the end of the method,
			// this ensures that the memory isn't cleaned up due to GCs prior to arriving at
			// this call.
			GC.KeepAlive(this);
		}

        private Action m_PropertyDestroyer;
        protected bool m_InPropertyDestroyer = false;
        readonly NativeObserverHandle2 m_spModelObserver;
        private bool m_IsDisposed = false;

		#endregion
	}
}
