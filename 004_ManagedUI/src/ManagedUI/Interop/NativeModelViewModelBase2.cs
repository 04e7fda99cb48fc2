/*
 * A base view model that owns a native model handle and a model observer handle and raises
 * PropertyChanged and ErrorsChanged for bindings. Derived classes register destroyer delegates for
 * their properties. The first Dispose(true) runs all of those delegates, then disposes the
 * observer handle and then the model handle. Nested finally blocks make sure each handle is still
 * disposed if an earlier step throws.
 */
namespace ManagedUI.Interop
{
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;


	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class OverflowUVNativeViewModelBase : IViewModelBase, System.IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		#region Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// The handler is copied into a local first, so a subscriber removed between the null
			// check and the call cannot lead to invoking null.
			PropertyChangedEventHandler eventHandler = this.PropertyChanged;
			if (eventHandler != null)
				eventHandler(sender, args);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this,
				new PropertyChangedEventArgs(propertyName));
		}
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = this.ErrorsChanged;
			if (eventHandler != null)
				eventHandler(sender, args);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion

		[Browsable(false)]
		public unsafe ISurfaceOverflowUVManager* RawNativeModel
		{
			get
			{
				ISurfaceOverflowUVManager* retVal = m_spNativeModel.GetUVManager();
				System.GC.KeepAlive(this);
				return retVal;
			}
		}

		protected readonly SurfaceOverflowUVHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Delegates compare equal when their target and method match, so registering the same
			// destroyer twice adds it only once; for example, two registrations of one instance
			// method on one object leave a single entry in the chain.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			System.GC.KeepAlive(this);
		}

		protected bool m_InPropertyDestroyer = false;

		private readonly ModelObserverHandle5 m_spModelObserver;

		private bool m_IsDisposed = false;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						// The flag is set before the destroyers run, so a second Dispose(true)
						// skips them; the two handles below are still disposed on every
						// Dispose(true) call.
						m_IsDisposed = true;
						if (m_PropertyDestroyer != null)
						{
							m_PropertyDestroyer();
						}
					}
				}
				finally
				{
					try
					{
						// The observer handle is disposed before the model handle, and the inner
						// finally makes sure the model handle is disposed even if the observer's
						// Dispose throws.
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		private Action m_PropertyDestroyer;

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}
