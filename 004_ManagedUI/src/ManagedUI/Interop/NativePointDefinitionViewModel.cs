/*
 * Base for view models that wrap a native point-definition model. It holds a
 * NativePointDefinitionObserver for the model and a NativeObserverHandle for the observer, and
 * supplies property-change and error-change events for bindings. Derived classes register teardown
 * actions once each and raise notifications through the public methods. Dispose(true) destroys
 * properties first, then the observer handle, then the model; Dispose(false) does nothing at this
 * level.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativePointDefinitionViewModel : IViewModelBase, IDisposable
	{
		
		#region Fields

		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// RawNativeModel reads through this handle, and Dispose releases it after the observer
		/// handle.
		/// </summary>
		protected readonly NativePointDefinitionObserver m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;


		private readonly NativeObserverHandle m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Holds the registered teardown actions as one multicast delegate without repeats.
		/// </summary>
		private Action m_PropertyDestroyer;

		#endregion

		#region Properties

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			
			// Synchronized takes a lock on this instance, so simultaneous subscribe and
			// unsubscribe calls cannot overwrite each other's delegate list.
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
			// The handler list is read into a local once, so an unsubscribe on another thread
			// after the null check cannot turn the call into a null invocation.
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
		/// Get-only auto-properties such as HasErrors and IsInvalid can be assigned only in a
		/// constructor; the bool is marshalled as one byte.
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
		public unsafe IPrimitiveCylinderManager.IEditablePointDefinitionMethod* RawNativeModel
		{
			
			get
			{
                // GetNativeModel reads the first word of the native record. KeepAlive then keeps
                // this instance alive until that read finishes, so its handle cannot be reclaimed
                // mid-read.
                IPrimitiveCylinderManager.IEditablePointDefinitionMethod* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}
		
		#endregion

		#region Methods
		
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// An action already in the invocation list is skipped. Registering X, Y, X therefore
			// yields [X, Y], and each runs once in registration order. The first Combine on a null
			// list simply stores the action.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The attribute lets the finally chain below continue when native code raises a
		/// corrupted-state exception.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Nested finally blocks guarantee every later release still runs if an earlier one
				// throws: properties, then the observer handle, then the native model.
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
			this.Dispose(true);
			// Finalization is skipped only once the explicit release has completed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		
		#endregion
	}
}
