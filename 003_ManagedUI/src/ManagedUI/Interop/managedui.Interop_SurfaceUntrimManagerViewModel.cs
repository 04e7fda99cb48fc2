/*
 * Wraps a native untrim manager for binding. A handle keeps the manager, and an observer on its
 * model raises PropertyChanged with an empty name, so clients refresh every property. Derived
 * classes register setters that disposal later calls with null, clearing and disposing their
 * editable values. After that, the manager handle is reset and both handles are disposed. Event
 * accessors lock on the instance, and GC.KeepAlive keeps it reachable during native access.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

#pragma warning disable CS1591

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class UntrimModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the manager pointer; RawNativeModel reads it, and Destroy resets it after the
		/// destroyers have run.
		/// </summary>
		protected readonly unsafe global::NativeUntrimManagerHandle m_spNativeModel;

		private readonly global::NativeUntrimObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Each entry is a one-argument setter from a derived class, invoked with null at teardown.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe UntrimModelViewModelBase(ISurfaceUntrimManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeUntrimManagerHandle(manager);
			// One observer for the whole model: any change is reported as a change of all
			// properties.
			m_spModelObserverImpl = new global::NativeUntrimObserverHandle((OpaqueBlock096*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		public unsafe ISurfaceUntrimManager* RawNativeModel
		{
			get
			{
				ISurfaceUntrimManager* e;
				e = m_spNativeModel.GetNativeModel();
				// Keeps this object and its handle alive until the pointer has been read.
				GC.KeepAlive(this);
				return e;
			}
		}

		private void Destroy()
		{
			if (m_CommandDestroyer != null)
			{
				// Called once with null, then cleared so a repeated Destroy does not call it
				// again.
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				object[] array = new object[1] { null };
				// The one-element null array becomes the setter's argument. KeepOriginalSurface,
				// for example, is set to null, raises PropertyChanged and disposes its old
				// editable value.
				propertyDestroyer.DynamicInvoke(array);
			}
			// Reset only after the destroyers have run, so the values created from the manager go
			// first.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscriptions combine without
			// losing handlers.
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
			PropertyChangedEventHandler e;
			// A local copy keeps a concurrent unsubscribe from turning the checked delegate into
			// null before the call.
			e = m_PropertyChanged;
			if (e != null)
			{
				e(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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
			EventHandler<DataErrorsChangedEventArgs> e;
			e = m_ErrorsChanged;
			if (e != null)
			{
				e(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			// Kept as Delegate so Destroy can call every setter through DynamicInvoke, whatever
			// its value type.
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A call with false releases nothing.
			if (disposing)
			{
				// Each step sits in a finally block, so a throw in Destroy still disposes the
				// observer, and a throw there still disposes the manager handle.
				try
				{
					Destroy();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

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
}

#pragma warning restore CS1591
