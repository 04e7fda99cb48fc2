using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

namespace ManagedUI.Interop
{
	/// <summary>
	/// Base view-model wrapping a native safety zone manager.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SafetyZoneViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Static, so the values are shared by all safety zone view-models.
		/// </summary>
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_propertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_errorsChanged;

		/// <summary>
		/// Owned here and disposed last, after the model observer.
		/// </summary>
		protected readonly global::SafetyZoneManagerHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// A value that indicates whether we are in a destroy operation.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;
		private readonly global::SafetyZoneObserverHandle m_spModelObserver;
		private bool m_IsDisposed = false;
		private System.Action m_PropertyDestroyer;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Locks on this instance so concurrent subscribe and unsubscribe calls cannot drop
			// handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[System.Runtime.CompilerServices.SpecialName()]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Local copy so a concurrent unsubscribe cannot null the delegate between the check
			// and the call.
			PropertyChangedEventHandler eventHandler = this.m_propertyChanged;
			if (eventHandler != null)
				eventHandler(sender, args); // event-raise
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

		/// <summary>
		/// Occurs when the validation errors of a property change.
		/// </summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_errorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_errorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_errorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_errorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[System.Runtime.CompilerServices.SpecialName()]
		protected virtual void raise_ErrorsChanged
			(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			// Local copy, for the same reason as in raise_PropertyChanged.
			EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_errorsChanged;
			if (eventHandler != null)
				eventHandler(sender, args); // event-raise
		}

		/// <summary>
		/// Raise the ErrorsChanged event.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		public void RaiseErrorsChanged(string propertyName){raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));}

		/// <summary>
		/// For binding only, do not use in managed code.
		/// </summary>
		[Browsable(false)]
		public unsafe global::ISafetyZoneManager* RawNativeModel
		{
			get
			{
				// Not valid after disposal, because the handle's block is destroyed by then.
				global::ISafetyZoneManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Each derived class may subscript on class destruction by adding an individual action then.
		/// </summary>
		/// <param name="destroyer">The destroyer.</param>
		protected void RegisterPropertyDestroyer(System.Action destroyer)
		{
		  // Duplicate registrations are ignored, so each destroyer runs only once.
		  if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		    m_PropertyDestroyer += destroyer;
		  GC.KeepAlive(this);
		}

		/// <summary>
		/// Protected dispose method because this class is complex and needs it''s own dispose handling
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> if explicitly disposed by the user</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		  // Nested finally blocks make sure the observer and then the model handle are released
		  // even if an earlier step throws.
		  if (disposing)
		  {
		    try
		    {
		      ReleaseNativeModel();
		    }
		    finally
		    {
		      try
		      {
		        m_spModelObserver.Dispose();
		      }
		      finally
		      {
		        m_spNativeModel.Dispose();
		      }
		    }
		  }
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		public void Dispose()
		{
		  Dispose(true);
		  GC.SuppressFinalize(this);
		  GC.KeepAlive(this);
		}
	}
}
