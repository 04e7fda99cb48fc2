/*
 * Common base for view models over a native tangent-dimension model. It offers property-change and
 * data-error notification and ordered disposal. Handlers for both events are held in private
 * delegate fields whose add and remove accessors lock the instance, and the Raise methods build
 * event arguments and pass them to the overridable raise_ methods. Teardown callbacks registered
 * through RegisterPropertyDestroyer accumulate without duplicates. Dispose(true) releases managed
 * resources first, then the model observer, then the native dimension handle.
 */
namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeTangentModelViewModel : IViewModelBase, global::System.IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// The lock on the instance keeps two concurrent subscriptions from each combining onto
			// the same old delegate and dropping one handler.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that is not subscribed leaves the list unchanged. Removing
				// the only handler sets the field to null.
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// A snapshot of the delegate is taken first, so a concurrent unsubscribe cannot turn
			// the checked value into null before the call.
			global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Only a getter is declared, so the value can be set only during construction.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
			get;
		}

		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			// Snapshot-then-invoke, as in raise_PropertyChanged.
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
			if (errorsChanged != null)
			{
				errorsChanged(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
			get;
		}

		/// <summary>
		/// Not shown in property grids. Returns the interface pointer from
		/// m_spNativeModel.GetDimension; that handle is disposed last in Dispose(true).
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public unsafe global::IDraftingSmartDimensionsManager.IEditableTangentDimension* RawNativeModel
		{
			get
			{
				global::IDraftingSmartDimensionsManager.IEditableTangentDimension* result = m_spNativeModel.GetDimension();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		protected readonly global::NativeTangentDimensionHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Raised by subclass destroyers before they null out a command property.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly global::ModelObserver m_spModelObserver;

		private bool m_IsDisposed;

		private global::System.Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			// The invocation list is searched with delegate equality (same target and method). A
			// callback built again from the same method group is therefore recognised and not
			// added twice.
			if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				// Combine with a null first operand returns destroyer itself.
				m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// When disposing is false, nothing is released at this level.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					try
					{
						global::System.IDisposable disposable;
						// Nested finally blocks guarantee that the observer and then the dimension
						// handle are disposed, even if an earlier step throws.
						disposable = m_spModelObserver;
						disposable.Dispose();
					}
					finally
					{
						global::System.IDisposable disposable2;
						disposable2 = m_spNativeModel;
						disposable2.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Prevents the runtime from finalizing this already-disposed instance.
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}
