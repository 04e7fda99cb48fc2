namespace ManagedUI.Interop
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Provides a base implementation of the <see cref="T:System.ComponentModel.INotifyPropertyChanged"/> and
	/// <see cref="T:System.ComponentModel.INotifyDataErrorInfo"/> interfaces.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ModelViewModelBase3 : IViewModelBase, IDisposable
	{
		#region Public Instance Methods

		/// <summary>
		/// Releases all resources used by this <see cref="ModelViewModelBase3"/> instance.
		/// </summary>
		public void Dispose()
		{
			// The base disposes its own resources before the finalizer is suppressed, so a throw
			// from Dispose(true) leaves the finalizer registered as a fallback.
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps this instance reachable until disposal returns, so the finalizer cannot run on
			// it while Dispose(true) is still working on native pointers.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">
		/// The name of changed property.
		/// </param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Handlers receive this instance as sender. A null or empty propertyName reaches them
			// unchanged, and WPF binding reads that as "all properties changed".
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		
		/// <summary>
		/// Raises the <see cref="ErrorsChanged"/> event.
		/// </summary>
		/// <param name="propertyName">
		/// The name of changed property.
		/// </param>
		public void RaiseErrorsChanged(string propertyName)
		{
			// Handlers receive this instance as sender. A binding that watches this instance reads
			// the errors again only for the property named here.
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion

		#region Public Instance Properties

		/// <summary>
		/// Gets a value indicating whether this <see cref="ModelViewModelBase3"/> instance has errors.
		/// </summary>
		/// <value>
		/// true if this <see cref="ModelViewModelBase3"/> instance has errors; otherwise, false.
		/// </value>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Gets whether this instance is invalid.
		/// </summary>
		public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

		/// <summary>
		/// Gets the pointer to the corresponding native <see cref="global::IWireframeLineNormalChainManager.IEditableSpacingMethod"/> instance.
		/// </summary>
		[Browsable(false)]
		public unsafe global::IWireframeLineNormalChainManager.IEditableSpacingMethod* RawNativeModel
		{
			get
			{
				// The pointer belongs to m_spNativeModel. Callers must not release it or use it
				// after Dispose.
				global::IWireframeLineNormalChainManager.IEditableSpacingMethod* result = m_spNativeModel.get();
				// Keeps this instance alive until the pointer has been read, so finalization
				// cannot release the native model while the read is in progress.
				GC.KeepAlive(this);
				return result;
			}
		}

		#endregion

		#region Public Instance Events
		
		/// <summary>
		/// Occurs when a bindable property's value has been changed.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so subscribe and unsubscribe calls from
			// different threads cannot lose each other's Delegate.Combine updates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine builds a new invocation list. A raise that already took a copy
				// of the field keeps invoking the old list.
				this.m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}
		
		/// <summary>
		/// Occurs when the errors for a property or for the entire entity have changed.
		/// </summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region Protected Instance Methods
		
		/// <summary>
		/// Registers a method to destroy a property with internal pointer ownership.
		/// </summary>
		/// <param name="destroyer">
		/// The destroyer method.
		/// </param>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Adds a destroyer only when it is not already in the list, so registering the same
			// method twice still runs it once. Delegate equality compares target and method.
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}

			GC.KeepAlive(this);
		}
		
		#endregion

		#region Protected Instance Finalizers
		
		/// <summary>
		/// The dispose core method, which releases all used resources.
		/// </summary>
		/// <param name="disposing">
		///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
		/// </param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Everything released here is managed or owned through managed wrappers, so
			// finalization (disposing false) does nothing at this level.
			if (disposing)
			{
				try
				{
					// Subclass resources go first, and the observer and native model handles are
					// released afterwards in the finally blocks. That order holds even if
					// ReleaseResources throws.
					this.ReleaseResources();
				}
				finally
				{
					// The observer is disposed before the native model, so it stops watching a
					// model that is still alive.
					try
					{
						((global::System.IDisposable)this.m_spModelObserver).Dispose();
					}
					finally
					{
						try
						{
							((global::System.IDisposable)this.m_spNativeModel).Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}
		#endregion

		#region Raise virtual event methods

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="sender">
		/// The event sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.
		/// </param>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Reads the field once into a local, so a concurrent unsubscribe cannot turn it null
			// between the check and the call.
			global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
			if (null != propertyChanged)
			{
				propertyChanged((global::System.Object)sender, (global::System.ComponentModel.PropertyChangedEventArgs)e);
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ErrorsChanged"/> event.
		/// </summary>
		/// <param name="sender">
		/// The event sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="System.ComponentModel.DataErrorsChangedEventArgs"/> instance containing the event data.
		/// </param>
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			// Same single read as in raise_PropertyChanged, so a handler removed on another thread
			// cannot cause a NullReferenceException here.
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
			if (null != errorsChanged)
			{
				errorsChanged((global::System.Object)sender, (global::System.ComponentModel.DataErrorsChangedEventArgs)e);
			}
		}
		#endregion

		#region Static Fields

		/// <summary>
		/// Identifies the name of the <see cref="IsInvalid"/> property.
		/// </summary>
		public static string IsInvalidPropertyName;

		/// <summary>
		/// The error severity.
		/// </summary>
		public static string ErrorSeverity;

		/// <summary>
		/// The warning severity.
		/// </summary>
		public static string WarningSeverity;

		/// <summary>
		/// The information severity.
		/// </summary>
		public static string InformationSeverity;
		#endregion

		#region Instance Fields

		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Holds a strong reference of the corresponding native instance.
		/// </summary>
		protected readonly global::NativeModelHandle12 m_spNativeModel;

		/// <summary>
		/// Holds the pointer to the corresponding native <see cref="global::IObservableModelProxy"/> object.
		/// </summary>
		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Gets whether the <see cref="ModelViewModelBase3"/> instance is in property destruction state.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Holds the observer of the corresponding native model.
		/// </summary>
		readonly global::ModelObserver2            m_spModelObserver;

		/// <summary>
		/// Determines whether the <see cref="ModelViewModelBase3"/> instance has been disposed or not.
		/// </summary>
		bool m_IsDisposed;

		/// <summary>
		/// A user controlled destroyer of property with internal pointer ownership.
		/// </summary>
		Action m_PropertyDestroyer;
		#endregion
	}
}
