/*
 * Wraps a native parting-line manager for data binding. A native handle holds the manager pointer,
 * an observer handle holds a native observer, and the class raises PropertyChanged and
 * ErrorsChanged on behalf of derived view models. Derived classes register setter delegates for
 * their child view models and commands. Dispose(true) calls each of those setters with null so
 * every child is released, then resets and disposes both handles. Error reporting does nothing:
 * HasErrors is false and GetErrors returns an empty sequence.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MCCoreBase.ViewModels.Entity;
#endregion

namespace ManagedUI.Interop
{
	#region NativeBackedPartingLineViewModelBase
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public unsafe partial class NativeBackedPartingLineViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Synchronized takes a lock on this instance, so a subscribe and an unsubscribe on two
		/// threads cannot lose each other's delegate combination; KeepAlive keeps the object
		/// reachable until the accessor ends.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
				GC.KeepAlive(this);
			}
		}

		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying to a local means an unsubscribe on another thread after the null check
			// cannot leave a null delegate to call.
			var handler = m_PropertyChanged;
			if (handler != null)
				handler(sender, e);
		}

		public virtual void RaisePropertyChanged(String propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged -= value;
				GC.KeepAlive(this);
			}
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var handler = m_ErrorsChanged;
			if (handler != null)
				handler(sender, e);
		}

		public void RaiseErrorsChanged(String propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Reads the manager pointer from the native handle on every call rather than caching it.
		/// </summary>
		public global::IWireframeCurvePartingLineManager* RawNativeModel
		{
			get
			{
				global::IWireframeCurvePartingLineManager* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		/// <summary>
		/// Double and collection destroyers share one list typed as Delegate, so
		/// ReleaseManagedResources has to call them through DynamicInvoke.
		/// </summary>
		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Command destroyers are combined into one multicast delegate, so a single call with null
		/// later runs every registered setter in registration order.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Commands are nulled first, then each registered property setter receives null, and only
		/// then is the native model reset, so the children are released while the handle still
		/// holds the manager.
		/// </summary>
		void ReleaseManagedResources()
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate destroyer in m_PropertyDestroyers)
				destroyer.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		/// <summary>
		/// Only disposing=true does any work. The nested finally blocks dispose the observer handle
		/// and then the native handle even if releasing the children or the observer throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					// get rid of managed resources
					ReleaseManagedResources();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#region Backing fields
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly global::WireframeCurvePartingLineNativeHandle m_spNativeModel;
		private readonly global::WireframeCurvePartingLineObserverHandle m_spModelObserverImpl;
		private Boolean m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;
		#endregion

		/// <summary>
		/// Always false, so bindings never show validation errors and ErrorsChanged fires only
		/// through RaiseErrorsChanged.
		/// </summary>
		public virtual bool HasErrors
		{
			get
			{
				return false;
			}
		}

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}
	#endregion
}
