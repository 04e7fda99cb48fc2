/*
 * Base of the editable geometry-value view models: it holds the native value through a handle,
 * observes that value's model, and turns each model change into a PropertyChanged with an empty
 * name, which bindings read as all properties changed. Derived setters register destroyers here.
 * ReleaseResources calls them with null so that registered commands and properties are cleared
 * before the handle is reset. Dispose(true) runs that release and then disposes the observer and
 * the handle, while Dispose(false) does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableGeometryViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly EditableGeometryTypeHandle3 m_spNativeModel;

		private readonly EditableModelObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Setters of differing delegate types, each invoked with one null argument on release.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's value, with an observer of its model that reports its changes here.
		/// </summary>
		protected unsafe EditableGeometryViewModelBase(ISurfaceFlatBoundaryManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new EditableGeometryTypeHandle3(value);
			// The observer is attached to the Model field inside the value the handle now holds.
			m_spModelObserverImpl = new EditableModelObserverHandle((OpaqueBlock067*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

		private void ReleaseResources()
		{
			Action<ICommand> action = m_CommandDestroyer;
			if (action != null)
			{
				// A combined delegate: each registered command setter runs in order with null, so
				// the current command becomes null and the old one is disposed if it implements
				// IDisposable.
				action(null);
				// Cleared so that a second release calls none of these setters again.
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke is used because the entries are stored as plain Delegate.
				propertyDestroyer.DynamicInvoke(new object[1] { null });
			}
			// The native model is reset only after every managed setter has run.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance, so concurrent add and remove calls cannot lose a
			// handler.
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
			m_PropertyChanged?.Invoke(sender, args);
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
			m_ErrorsChanged?.Invoke(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				ISurfaceFlatBoundaryManager.IEditableGeometryType* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combine appends rather than replaces, so repeated registrations all run on release.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The nested finally blocks make the observer and then the handle dispose even if
				// an earlier step throws.
				try
				{
					ReleaseResources();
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

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}
}
