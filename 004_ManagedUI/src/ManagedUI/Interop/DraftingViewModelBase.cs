using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace ManagedUI.Interop
{
/// <summary>
	/// Class implementing an abstract base editable value viewmodel.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class DraftingViewModelBase :
		IViewModelBase,
		IDisposable
	{
		#region Fields
		#region IsInvalid property fields

		/// <summary>
		/// The name of the property <see cref="P:IsInvalid"/>.
		/// </summary>
		public static string IsInvalidPropertyName;

		#endregion
		#region ErrorSeverity property fields

		/// <summary>
		/// These static names are null until something assigns them.
		/// </summary>
		public static string ErrorSeverity;

		#endregion
		#region WarningSeverity property fields

		public static string WarningSeverity;

		#endregion
		#region InformationSeverity property fields

		public static string InformationSeverity;

		#endregion
		#endregion

		#region Events
		#region PropertyChanged event
		PropertyChangedEventHandler _PropertyChanged;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Add and remove lock on the instance, so concurrent subscriptions do not lose
			// handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value); GC.KeepAlive(this); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value); GC.KeepAlive(this); }
		}
		protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs args)
		{
			// Copied to a local so that a handler removed on another thread between the null check
			// and the call cannot cause a null invoke.
			PropertyChangedEventHandler pDelegate = _PropertyChanged;
			if (null != pDelegate) pDelegate(sender, args);
		}

		/// <summary>
		/// Sends a property changed notification event.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Raised synchronously on the calling thread; WPF bindings expect the UI thread.
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#endregion
		#region Implemented interface methods
		#region HasErrors property
		/// <summary>
		/// Gets a value indicating whether this instance has errors.
		/// </summary>
		/// <value><c>true</c> if this instance has errors; otherwise, <c>false</c>.</value>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		#endregion
		#region ErrorsChanged event
		EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(_ErrorsChanged, value); GC.KeepAlive(this); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(_ErrorsChanged, value); GC.KeepAlive(this); }
		}
		protected virtual void raise_ErrorsChanged(Object sender, DataErrorsChangedEventArgs args)
		{
			// Copied to a local so the null check and the invoke see the same delegate.
			EventHandler<DataErrorsChangedEventArgs> pDelegate = _ErrorsChanged;
			if (null != pDelegate) pDelegate(sender, args);
		}

		/// <summary>
		/// Sends an error notification event.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion
		#endregion
		#region Properties
		#region IsInvalid property
		/// <summary>
		/// Gets the value indicating whether this instance is invalid.
		/// </summary>
		/// <value><c>true</c> if this instance is invalid; otherwise, <c>false</c>.</value>
		public bool IsInvalid
		{
			// Has no setter, so it stays false unless a derived class overrides or sets it.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		#endregion
		#region RawNativeModel property
		/// <summary>
		/// Gets the native model as pointer.
		/// </summary>
		[Browsable(false)]
		public unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation* RawNativeModel { get { return this.m_spNativeModel.GetTextNativeModel(); } }
		#endregion
		#endregion
		#region Methods
		#region RegisterPropertyDestroyer method
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a destroyer that is already registered, so each one runs at most once per
			// invocation of the chain.
			if (m_PropertyDestroyer == null ||
				Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
		}
		#endregion
		#region Dispose method
		protected readonly TextOrientationHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Disposes all data allocated by this instance.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the finalizer path nothing is released here, because the handles have finalizers
			// of their own.
			if (disposing)
			{
				try
				{
					// The binding is cleared first, then the observer, then the model, so no
					// observer is left pointing at a released model.
					ClearEditableValueBinding();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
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
			Dispose(true);
			// Suppresses this object's finalizer only; each owned handle suppresses its own
			// finalizer in its own Dispose.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
		#region Model observer fields
		readonly ModelObserverHandle9 m_spModelObserver;
		/// <summary>
		/// Set by the command destroyers while they raise change notices for commands being
		/// removed.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		#endregion
		#endregion
	}
}
