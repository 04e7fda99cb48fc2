/*
 * Base view model that holds a native manager pointer in a NativeCurveModelHandle and turns
 * changes in the manager's model into PropertyChanged events. The constructor wraps the manager
 * and subscribes an observer whose callback raises PropertyChanged with an empty name, which
 * INotifyPropertyChanged listeners treat as every property having changed. Derived classes
 * register destroyer delegates for their properties and commands. Dispose(true) calls each
 * destroyer with null, resets the model handle, then disposes the observer handle and the model
 * handle. Error reporting satisfies INotifyDataErrorInfo but never records an error.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class WireframeCurveViewModelBase:INotifyPropertyChanged,INotifyDataErrorInfo,IDisposable
	{
		/// <summary>
		/// Backing delegate for PropertyChanged; null while no handler is attached.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Holds the wrapped manager pointer; RawNativeModel reads through it, and Dispose resets
		/// it and then disposes it.
		/// </summary>
		protected readonly global::NativeCurveModelHandle m_spNativeModel;
		/// <summary>
		/// Handle for the observer made in the constructor; Dispose disposes it before
		/// m_spNativeModel.
		/// </summary>
		private readonly global::NativeModelObserverHandle3 m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast of every command setter passed to RegisterCommandDestroyer; Dispose invokes it
		/// once with null and then clears it.
		/// </summary>
		private System.Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Property setters of differing Action&lt;T&gt; types, stored as Delegate so one list can
		/// hold them all.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe WireframeCurveViewModelBase(global::IWireframeCurveOnAllEdgesManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeCurveModelHandle(manager);
			// The callback captures this, so each change the native observer reports raises
			// PropertyChanged(string.Empty) on this instance; &manager->Model passes the address
			// of the manager's Model field.
			m_spModelObserverImpl = new global::NativeModelObserverHandle3((OpaqueBlock115*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Copied to a local and invoked once with null so each registered command
					// setter clears its property; nulling the field keeps a second Dispose from
					// calling it again.
					var commandDestroyer = m_CommandDestroyer;
					if (commandDestroyer != null)
					{
						commandDestroyer(null);
						m_CommandDestroyer = null;
					}
					foreach (var propertyDestroyer in m_PropertyDestroyers)
					{
						// DynamicInvoke is needed because the element type is Delegate; the
						// one-element array supplies the null argument. The list must not grow
						// while this loop runs, or foreach throws InvalidOperationException.
						propertyDestroyer.DynamicInvoke(new object[1]
						{
							null
						});
					}
					// Runs only after every destroyer has run; if a destroyer throws, reset is
					// skipped, but the finally blocks below still dispose both handles.
					m_spNativeModel.reset();
					if (m_IsDisposed == false)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// The nested finally blocks dispose the observer handle before the model
					// handle, and the model handle is still disposed if the observer's Dispose
					// throws.
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized locks on this instance, so concurrent add and remove cannot lose a
				// handler; Delegate.Remove returns null once the last handler is gone.
				m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Reading into a local first means a handler removed on another thread between the
			// null check and the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler p = m_PropertyChanged;
			if (p != null)
			{
				p(sender, args);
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
				m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> p = m_ErrorsChanged;
			if (p != null)
			{
				p(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe global::IWireframeCurveOnAllEdgesManager* RawNativeModel
		{
			get
			{
				// Returns whatever pointer the handle holds now; KeepAlive keeps this view model,
				// and with it the handle field, reachable until the read completes.
				var rawModel = m_spNativeModel.get();
				GC.KeepAlive(this);
				return rawModel;
			}
		}

		/// <summary>
		/// The four Register*PropertyDestroyer methods append to one list in call order and do not
		/// filter duplicates, so Dispose replays every entry in that order.
		/// </summary>
		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterEntityCollectionDestroyer(Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combine appends to the multicast, so on dispose the command setters run in
			// registration order, and a setter registered twice runs twice.
			m_CommandDestroyer = (Action<ICommand>)System.Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// RaiseErrorsChanged can still fire ErrorsChanged, but this stays false whatever was
		/// raised.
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
}
