/*
 * Wraps a host three-surface manager for data binding. The constructor takes the manager into a
 * handle and registers a callback on its model. That callback raises PropertyChanged with an empty
 * name, so listeners refresh every property. Derived view models register setters for their
 * commands and child view models. Dispose(true) calls each of those setters with null, which in
 * the derived setters clears and disposes the value. It then resets the manager and disposes the
 * observer before the manager handle. INotifyDataErrorInfo is implemented but reports no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	#region NativeBoundViewModel

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBoundViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Backing multicast delegate for PropertyChanged; it is written only inside the
		/// synchronized accessors and read once into a local when raised.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler nativeEvent_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> nativeEvent_ErrorsChanged;

		protected readonly global::NativeSurfacesManagerHandle m_spNativeModel;

		private readonly global::SurfacesObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// One multicast delegate combining every registered command setter; it is invoked once
		/// with null at disposal and then dropped.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Setters of child view models, whose parameter types differ, so each is called through
		/// DynamicInvoke with a single null argument.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of its model
		/// that reports its changes here.
		/// </summary>
		protected unsafe NativeBoundViewModel(global::ISurfaceBlendThreeSurfacesManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeSurfacesManagerHandle(manager);
			// The callback captures this, so model changes reach RaisePropertyChanged for as long
			// as the observer handle lives.
			m_spModelObserverImpl = new global::SurfacesObserverHandle((OpaqueBlock042*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		#region Methods

		private void InternalDisposeManaged()
		{
			{
				if (m_CommandDestroyer != null)
				{
					// Each combined setter receives null, and a setter given null registers
					// nothing new. If a setter was registered twice, the second call finds null
					// already stored and does nothing.
					m_CommandDestroyer(null);
					m_CommandDestroyer = null;
				}

                // A null value skips registration in the setters, so this list is not modified
                // while it is being enumerated.
                foreach (var value in m_PropertyDestroyers)
				{
					value.DynamicInvoke(new object[] { null });
				}

			}

			// The manager is reset here, before Dispose goes on to dispose the observer and the
			// handle.
			m_spNativeModel.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region INotifyPropertyChanged

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Copying to a local means a concurrent remove between the null check and the call
			// cannot leave a null delegate to invoke.
			var oh = nativeEvent_PropertyChanged;
			if (oh != null)
			{
				oh(sender, args);
			}
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent adds and removes cannot lose each
			// other's Combine result.
			[MethodImpl(MethodImplOptions.Synchronized)] add
			{
				nativeEvent_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(nativeEvent_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)] remove
			{
				nativeEvent_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(nativeEvent_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the event <see cref="PropertyChanged">PropertyChanged</see>.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region INotifyDataErrorInfo

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			var oh = nativeEvent_ErrorsChanged;
			if (oh != null)
			{
				oh(sender, args);
			}
		}

		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add
			{
				nativeEvent_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(nativeEvent_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)] remove
			{
				nativeEvent_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(nativeEvent_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the event <see cref="ErrorsChanged">ErrorsChanged</see>.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		#endregion

		#region Properties

		// Subscriptors can use this property to acquire the raw native pointer for arguments and operations.
		public unsafe global::ISurfaceBlendThreeSurfacesManager* RawNativeModel
		{
			get
			{
				// The pointer comes from the handle; KeepAlive keeps this view model, and so its
				// handle, reachable until the pointer has been read.
				var result = m_spNativeModel.GetSurfacesManager();
				GC.KeepAlive(this);
				return result;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Lets the destructor keep track of <paramref name="setter" />.
		/// </summary>
		/// <param name="setter"></param>
		protected void RegisterBoolDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lets the destructor keep track of <paramref name="setter" />.
		/// </summary>
		/// <param name="setter"></param>
		protected void RegisterGeometryDestroyer(System.Action<ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lets the destructor keep track of <paramref name="setter" />.
		/// </summary>
        /// <param name="setter"></param>
		protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
		{
			// Combine keeps every setter, so each registration adds another entry, including
			// repeated registrations for the same property.
			m_CommandDestroyer = (System.Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the true path touches the handles; from a finalizer, the managed cleanup and
			// both handle disposals are skipped.
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
				}
				finally
				{
					// The nested finally blocks ensure the observer is disposed even if managed
					// cleanup throws, and the handle even if the observer's disposal throws.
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
			else
			{
				InternalDisposeUnmanaged();
			}
		}

		public	 void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Always false here, so bindings see no validation errors unless a derived class overrides
		/// this.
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
