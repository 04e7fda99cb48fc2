/*
 * Base view model for dialogs that sit on a native manager object. It implements the
 * PropertyChanged and ErrorsChanged notifications that bindings listen to, and it exposes the
 * native manager pointer through a handle wrapper. It also keeps a de-duplicated chain of
 * property-destroyer callbacks. Derived view models raise PropertyChanged while they tear down
 * their own properties, then chain to Dispose(bool) here, which releases ReleaseOnDispose, then
 * the observer handle, then the native model handle.
 */
namespace ManagedUI.Interop
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	#endregion Using Directives

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel : IViewModelBase, IDisposable
	{

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;
		/// <summary>
		/// Add and remove lock on this instance (Synchronized), so two threads subscribing at once
		/// cannot lose a handler. Delegate.Combine and Remove build a new delegate rather than
		/// changing the old one.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Notifies listeners that a property value has changed.</summary>
		/// <param name="sender">Param 0 of the notification event invocation.</param>
		/// <param name="args">Param 1 of the notification event invocation.</param>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// The field is copied into a local first, so a handler removed on another thread after
			// this read cannot make the field null between the check and the call. With no
			// subscribers the notification is skipped.
			PropertyChangedEventHandler eventDelegate = this.m_PropertyChanged;
			eventDelegate?.Invoke(sender, args);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler <DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler <DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Notifies listeners that the validation errors of a property have changed.</summary>
		/// <param name="sender">Param 0 of the notification event invocation.</param>
		/// <param name="args">Param 1 of the notification event invocation.</param>
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> eventDelegate = this.m_ErrorsChanged;
			eventDelegate?.Invoke(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>True if this instance has been disposed; otherwise, false.</summary>
		private bool m_IsDisposed = false;

		protected readonly global::WireframeCurveOnAllEdgesNativeHandle m_spNativeModel;

		/// <summary>Raw (not interop) pointer for IObservableModelProxy object held by this object.</summary>
		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Each Destroy...Property method in the derived view models sets this to true just before
		/// it raises PropertyChanged for the property being torn down.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;

		private readonly global::WireframeCurveOnAllEdgesObserverHandle m_spModelObserver;


		/// <summary>Returns the *raw* native object held by this instance of <see cref="ManagedUI.Interop.NativeBackedViewModel"/>.</summary>
		[Browsable(false)]
		public unsafe global::IWireframeCurveOnAllEdgesManager* RawNativeModel
		{
			// The pointer is read through the handle's GetNativeModel. KeepAlive keeps this
			// instance reachable until after that read, so the collector cannot treat it as dead
			// partway through the call.
			get
			{
				global::IWireframeCurveOnAllEdgesManager* nativeModel = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		private System.Action m_PropertyDestroyer;
		/// <summary>
		/// A destroyer is appended only if an equal delegate (same target and method) is not
		/// already in the invocation list. For example, registering A, then A again, then B leaves
		/// the chain as A, B.
		/// </summary>
		protected void RegisterPropertyDestroyer(System.Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nothing is released when disposing is false. Otherwise each finally still runs when
			// the step before it throws, so a failure in ReleaseOnDispose or in the observer
			// handle still leaves the native model handle disposed.
			if (disposing)
			{
				try
				{
					this.ReleaseOnDispose();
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

		/// <summary>
		/// Disposes managed and native parts, then SuppressFinalize tells the runtime not to
		/// finalize this instance.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
