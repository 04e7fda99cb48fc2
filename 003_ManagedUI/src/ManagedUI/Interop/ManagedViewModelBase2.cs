/*
 * Base view model for dialogs driven by a native helix manager. It owns a handle to that manager
 * and an observer of the manager's model, and turns each model change into a PropertyChanged with
 * an empty name, which tells bindings that every property may have changed. Derived classes
 * register, for each property and command they create, a callback that sets that member. Disposal
 * calls every callback with null, so each member drops and disposes its value; it then resets the
 * native manager and releases both handles. The error side of INotifyDataErrorInfo never reports
 * an error.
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
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ManagedViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly NativeHelixManagerHandle m_spNativeModel;
		private readonly NativeModelObserverHandle6 m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast delegate of command setters: invoking it once with null clears every
		/// registered command, in registration order.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Setters of Action&lt;EditableDoubleViewModel&gt; properties, kept as Delegate and called
		/// through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		private void OnDispose()
		{
			// Commands are cleared first. Each setter given null stores null, raises
			// PropertyChanged and disposes the old command if it is IDisposable.
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}

			// A setter given null registers nothing, so the list is not changed while it is being
			// enumerated. Duplicate entries from repeated sets do no harm, because the second null
			// call finds the field already null and does nothing.
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}

			// The native manager is reset only after every member has been cleared.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void OnReset()
		{
		}

		/// <summary>
		/// These accessors lock on this instance, so concurrent adds and removes can't lose a
		/// handler.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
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

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The handler is copied to a local, so a concurrent remove can't make the field null
			// between the check and the call.
			PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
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

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe ManagedViewModelBase2(IWireframeHelixManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeHelixManagerHandle(manager);
			// The observer raises PropertyChanged with an empty name on each model change. Its
			// handle is disposed in Dispose, after OnDispose has run.
			m_spModelObserverImpl = new NativeModelObserverHandle6(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		public unsafe IWireframeHelixManager* RawNativeModel
		{
			get
			{
				// Each call reads the handle's current pointer; no copy is kept here.
				IWireframeHelixManager* nativeModel = m_spNativeModel.GetPointer();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		protected void RegisterPropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			// Each non-null set in a derived class adds another entry; OnDispose explains why
			// duplicates are harmless.
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal cleans up; when disposing is false nothing here runs. The
			// nested finally blocks dispose the observer and then the manager handle even if an
			// earlier step throws.
			if (disposing)
			{
				try
				{
					OnDispose();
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
