using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

namespace ManagedUI.Interop
{
	/// <summary>
	/// Base view-model wrapping a native primitive torus manager.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class TorusNativeViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Shared by every instance of this view-model, so setting any of these affects them all.
		/// </summary>
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_propertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_errorsChanged;

		/// <summary>
		/// Owned by this view-model and disposed last in Dispose, after the observer.
		/// </summary>
		protected readonly global::PrimitiveTorusManagerHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// A value that indicates whether we are in a destroy operation.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;
		private readonly global::ModelObserverHandle3 m_spModelObserver;
		private bool m_IsDisposed = false;
		private System.Action m_PropertyDestroyer;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls cannot lose a handler while the delegate is rebuilt.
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
			// Copies the handler into a local first, so an unsubscribe on another thread between
			// the null check and the call cannot cause a null call.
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
			// Local copy for the same reason as in raise_PropertyChanged.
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
		public unsafe global::IPrimitiveTorusManager* RawNativeModel
		{
			get
			{
				// Throws or faults if the native handle has already been disposed, so binding must
				// not read this after Dispose.
				global::IPrimitiveTorusManager* result = m_spNativeModel.GetNativeModel();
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
		  // A destroyer is added only once; registering the same delegate again is ignored, so
		  // each destroyer runs a single time.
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
		  // Nested finally blocks make each release run even if an earlier one throws: first the
		  // native model, then the observer, and the model handle always last.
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
