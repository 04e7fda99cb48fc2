/*
 * Base of the flat-boundary dialog view models: it holds the native boundary manager through a
 * handle and observes the manager's model, turning each change into a PropertyChanged with an
 * empty name that bindings read as all properties changed. Derived setters register destroyers:
 * command setters are combined into one delegate, while bool and geometry-type view-model setters
 * go into a list. ReleaseResources runs them all with null and then resets the handle.
 * Dispose(true) calls it and then disposes the observer and the handle.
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
	public partial class SurfaceFlatBoundaryViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly SurfaceFlatBoundaryHandle m_spNativeModel;

		private readonly ModelObserverHandle15 m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Holds setters of two delegate types, so they are stored as Delegate and called through
		/// DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe SurfaceFlatBoundaryViewModelBase(ISurfaceFlatBoundaryManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new SurfaceFlatBoundaryHandle(manager);
			// The observer watches the Model field of the same manager that the handle holds.
			m_spModelObserverImpl = new ModelObserverHandle15((OpaqueBlock068*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		private void ReleaseResources()
		{
			Action<ICommand> action = m_CommandDestroyer;
			if (action != null)
			{
				// Each registered command setter runs in order with null.
				action(null);
				// Cleared so that another release calls none of them again.
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// Each entry receives null as its single argument, and a setter added twice runs
				// twice.
				propertyDestroyer.DynamicInvoke(new object[1] { null });
			}
			// The native manager is reset only after every managed setter has run.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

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

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			m_PropertyChanged?.Invoke(sender, args);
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
			m_ErrorsChanged?.Invoke(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ISurfaceFlatBoundaryManager* RawNativeModel
		{
			get
			{
				// Read through the handle on each call, never cached.
				ISurfaceFlatBoundaryManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			// Every call adds an entry, even for a setter already in the list.
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterGeometryTypeDestroyer(Action<ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combine appends, so repeated registrations all run on release.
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
