/*
 * Base for view models that wrap a native push/pull method model. It owns the native model handle
 * and a model observer handle, and gives bindings property-change and error-change notification.
 * Subclasses register teardown actions through RegisterPropertyDestroyer and notify through the
 * public Raise methods. Dispose(true) runs DestroyProperties, then disposes the observer, then the
 * native model; Dispose(false) releases nothing at this level.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel : IViewModelBase, IDisposable
	{
		
		#region Fields

		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// The native model is released last in Dispose, after the observer, and RawNativeModel
		/// reads its pointer through this handle.
		/// </summary>
		protected readonly PushPullMethodHandle2 m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;


		private readonly NativeHandle m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast list of teardown actions, kept free of duplicates by
		/// RegisterPropertyDestroyer.
		/// </summary>
		private Action m_PropertyDestroyer;

		#endregion

		#region Properties

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the delegate list is being rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}
		
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// The handler list is copied to a local before the check. A handler removed on another
			// thread between the null check and the call therefore cannot cause a
			// NullReferenceException.
			PropertyChangedEventHandler e = this.m_PropertyChanged;
			if (e != null)
			{
				e(sender, args);
			}
		}
		
		public virtual void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventArgs eventValues = new PropertyChangedEventArgs(propertyName);
			this.raise_PropertyChanged(this, eventValues);
		}
		
		/// <summary>
		/// HasErrors and IsInvalid are get-only auto-properties, so only a constructor can set
		/// them. MarshalAs U1 marshals the bool as a single byte.
		/// </summary>
		public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }
		
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}
		
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> e = this.m_ErrorsChanged;
			if (e != null)
			{
				e(sender, args);
			}
		}
		
		public void RaiseErrorsChanged(string propertyName)
		{
			DataErrorsChangedEventArgs eventValues = new DataErrorsChangedEventArgs(propertyName);
			this.raise_ErrorsChanged(this, eventValues);
		}
		
		public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }
		
		[Browsable(false)]
		public unsafe IPrimitiveCylinderManager.IEditablePushPullMethod* RawNativeModel
		{
			
			get
			{
                // KeepAlive holds this object reachable until the pointer has been read, so
                // garbage collection cannot reclaim it and its handles partway through the call.
                IPrimitiveCylinderManager.IEditablePushPullMethod* result = m_spNativeModel.GetPushPullMethod();
				GC.KeepAlive(this);
				return result;
			}
		}
		
		#endregion

		#region Methods
		
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer is added only if it is not already in the invocation list, and delegate
			// equality compares target and method. Registering A twice leaves [A]; A then B gives
			// [A, B], which run in that order. Combine with a null list returns the destroyer
			// itself.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// HandleProcessCorruptedStateExceptions lets the finally blocks below still run if native
		/// code raises a corrupted-state exception.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Each release sits in a finally block, so it still runs if the step before it
				// throws. The order is properties, then the model observer, then the native model.
				try
				{
					this.DestroyProperties();
				}
				finally
				{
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
			// Finalization is suppressed only after the full release has run.
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		
		#endregion
	}
}
