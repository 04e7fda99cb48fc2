/*
 * Ties a view model to one native editable geometry value. The constructor wraps the pointer in a
 * handle and watches its model, raising PropertyChanged with an empty name on each change; binding
 * treats that as every property changing. Derived classes register setters that clear their
 * commands. ReleaseResources calls those setters with null, then each property destroyer, then
 * resets the handle. Dispose(true) runs that release, then disposes the observer and the handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NativeLayouts;
namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel6 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private void ReleaseResources()
		{
			// Calls every registered command setter with null, in registration order. The field is
			// cleared only after all of them return, so a setter that throws leaves the chain in
			// place.
			Action<ICommand> action = m_CommandDestroyer;
			if (action != null)
			{
				action(null);
				m_CommandDestroyer = null;
			}
			List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					Delegate current = enumerator.Current;
					// DynamicInvoke passes one null argument, so each destroyer must take exactly
					// one parameter that accepts null. An exception inside a destroyer arrives
					// wrapped in TargetInvocationException and ends the loop.
					current.DynamicInvoke(new object[]
					{
						null
					});
				}
				while (enumerator.MoveNext());
			}
			// Runs only after every destroyer has been called.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent adds and removes don't lose
			// handlers.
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
			// Copying to a local stops a concurrent remove from nulling the field between the
			// check and the call.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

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
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ISurfaceRevolvedManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				ISurfaceRevolvedManager.IEditableGeometryType* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Delegate.Combine appends, so invoking the result calls every setter in the order it
			// was registered.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					// The nested finally blocks dispose the observer and then the handle, even
					// when the step before them throws.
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

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly NativeEditableGeometryHandle6 m_spNativeModel;

		private readonly NativeModelObserverHandle11 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// Combined setters from every command property, invoked once with null during release.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's value, with an observer of its model that reports its changes here.
		/// </summary>
		protected unsafe NativeBackedViewModel6(ISurfaceRevolvedManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeEditableGeometryHandle6(value);
			// The observer watches the Model inside the value passed in, so value must point to a
			// live object at this point. The native handle is built first, on the line above.
			m_spModelObserverImpl = new NativeModelObserverHandle11((OpaqueBlock081*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}
}
