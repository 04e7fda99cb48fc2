/*
 * Base view model over a native fill-holes manager. It exposes the native object through a handle
 * and raises property and error-change events. It collects setter delegates that derived classes
 * register for their commands and child view models. Dispose(true) runs ReleaseModel, which calls
 * every registered setter with null and resets the native handle. After that it disposes the
 * observer handle and then the native handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly NativeFillHolesHandle m_spNativeModel;

		private readonly NativeObserverHandle6 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate built by RegisterCommandDestroyer; one call with null reaches every
		/// registered command setter in registration order.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers;

		private void ReleaseModel()
		{
			m_CommandDestroyer?.Invoke(null);
			m_CommandDestroyer = null;
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke is used because the list mixes setters with different parameter
				// types; the single null element becomes each setter's argument.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// Commands and child view models are cleared first, while the native model has not yet
			// been reset.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			this.PropertyChanged?.Invoke(sender, args);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			this.ErrorsChanged?.Invoke(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ISurfaceFillHolesManager* RawNativeModel
		{
			get
			{
				// KeepAlive after reading keeps this object, and with it the handle, from being
				// finalized before the pointer has been fetched.
				ISurfaceFillHolesManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterGeometryPropertyDestroyer(Action<ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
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
			if (disposing)
			{
				try
				{
					ReleaseModel();
				}
				finally
				{
					// The nested finally blocks make the observer handle and then the native
					// handle get disposed even if an earlier step throws.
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
