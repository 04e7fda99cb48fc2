/*
 * View model over one native editable geometry-type object. A handle owns the native pointer, and
 * an observer handle is disposed along with it. Command setters registered by derived classes are
 * called with null when the model is released. Property and error-change events are raised on
 * request through virtual helpers, which derived classes can override.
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
	public partial class NativeGeometryTypeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly FillHolesGeometryTypeHandle m_spNativeModel;

		private readonly NativeGeometryTypeObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers;

		private void ReleaseModel()
		{
			// Invoking with null runs every registered command setter with null. Each setter
			// clears its slot and disposes the old command. The field is then dropped, so a second
			// release calls none of them.
			m_CommandDestroyer?.Invoke(null);
			m_CommandDestroyer = null;
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// reset is handed the handle's own pointer block; the handle object itself is disposed
			// later, in Dispose.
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

		public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			this.ErrorsChanged?.Invoke(sender, args);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ISurfaceFillHolesManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				// The handle reads its first 64-bit word as the interface pointer, so the result
				// reflects whatever the handle holds at this moment.
				ISurfaceFillHolesManager.IEditableGeometryType* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal releases anything here; with false the method does nothing.
			if (disposing)
			{
				try
				{
					ReleaseModel();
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

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}
}
