/*
 * Wraps a native editable selection method for data binding and validation. Subscribers to
 * PropertyChanged and ErrorsChanged are added and removed under a per-instance lock. HasErrors and
 * IsInvalid are exposed as read-only flags. Derived view models register destroyer callbacks.
 * Disposal runs DisposeManaged, then the selection observer handle, then the native model handle,
 * with each later step guarded by finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ValidatedViewModelBase3 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the native editable selection method. RawNativeModel reads it, and it is the last
		/// thing disposed.
		/// </summary>
		protected readonly SelectionMethodHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly SelectionObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe cannot
			// lose a handler in the combine-and-store step.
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
			// The local copy protects the call from a handler list set to null by another thread
			// after the check.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
			raise_PropertyChanged(this, e);
		}

		/// <summary>
		/// The U1 marshalling makes the getter return a one-byte bool to native callers.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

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
			// Same local-copy pattern as raise_PropertyChanged, for error notifications.
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			DataErrorsChangedEventArgs e = new DataErrorsChangedEventArgs(propertyName);
			raise_ErrorsChanged(this, e);
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* RawNativeModel
		{
			get
			{
				// KeepAlive holds this object and its handle alive until the pointer has been read
				// from the handle.
				IWireframePointSegmentManager.IEditableSelectionMethod* result = m_spNativeModel.GetPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// An equal delegate, meaning the same method and target, is not added twice. The
			// second registration of a destroyer leaves the list unchanged.
			if (m_PropertyDestroyer == null || Array.LastIndexOf((Array)m_PropertyDestroyer.GetInvocationList(), (object)destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A false disposing argument releases nothing at this level.
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					// The observer is disposed before the model it watches, and the inner finally
					// still disposes the model if that step throws.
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
			Dispose(true);
			// Native resources are already released, so finalization is suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
