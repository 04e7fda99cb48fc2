/*
 * Common base for view models over a native angular-direction model, providing change and error
 * notification plus disposal. PropertyChanged and ErrorsChanged keep their handlers in private
 * delegate fields whose accessors lock the instance. RaisePropertyChanged and RaiseErrorsChanged
 * build the event arguments and route them through the overridable raise_ methods.
 * RegisterPropertyDestroyer collects teardown callbacks in m_PropertyDestroyer without duplicates.
 * Dispose(true) releases managed resources, then the model observer, then the native model handle,
 * each in a finally.
 */
namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeModelViewModel6 : IViewModelBase, global::System.IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while Combine rebuilds the delegate.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last matching occurrence and leaves the field null
				// once no handler remains.
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, (global::System.Delegate)value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// The handler is copied to a local so that a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(sender, args);
			}
		}

		/// <summary>
		/// Virtual, so subclasses can intercept every notification raised by name.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Get-only auto property, so it can be assigned only during construction.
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
			// Uses the same local-copy pattern as raise_PropertyChanged, so an unsubscribe racing
			// with the raise is harmless.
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
		/// Hidden from property grids. Returns the interface pointer held by m_spNativeModel, which
		/// Dispose(true) disposes last.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public unsafe global::IDraftingSmartDimensionsManager.IEditableAngularDirection* RawNativeModel
		{
			get
			{
				global::IDraftingSmartDimensionsManager.IEditableAngularDirection* result = m_spNativeModel.GetModelPointer();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		protected readonly global::NativeAngularDirectionHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set by subclass property destroyers before they clear a command property.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly global::AngularDirectionObserver m_spModelObserver;

		private bool m_IsDisposed;

		private global::System.Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			// Adds the callback only when no equal delegate is already in the invocation list.
			// Delegate equality compares target and method, so registering
			// DestroyEnterKeyCommandProperty twice leaves one entry.
			if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				// When m_PropertyDestroyer is null, Combine simply returns destroyer.
				m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// When disposing is false, this level releases nothing.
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
						// Runs in a finally, so the observer is still disposed if
						// ReleaseManagedResources throws. The native handle is disposed last, in
						// its own finally.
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
			// SuppressFinalize after disposal keeps the runtime from finalizing this instance.
			global::System.GC.SuppressFinalize(this);
			// Keeps the instance reachable until disposal has finished.
			global::System.GC.KeepAlive(this);
		}
	}
}
