using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableGeometryViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Owns the native geometry-type object and is reset after the destroyers run.
		/// </summary>
		protected readonly NativeEditableGeometryHandle2 m_spNativeModel;
		private readonly EditableGeometryObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;

		/// <summary>
		/// Set by a property destroyer while it clears its property during disposal.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's geometry type value, with an observer of its model that reports its
		/// changes here.
		/// </summary>
		protected unsafe EditableGeometryViewModel(ISurfaceExtrudeManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeEditableGeometryHandle2(value);
			m_spModelObserverImpl = new EditableGeometryObserverHandle((OpaqueBlock052*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public unsafe ISurfaceExtrudeManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetNativeGeometryType();
			}
		}

		/// <summary>
		/// Same order as ExtrudeNativeViewModel: command setters, then property destroyers, then the
		/// native reset. The destroyer list is kept, so a repeated call invokes it again.
		/// </summary>
		private void ReleaseModel()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate destroyer in m_PropertyDestroyers)
			{
				// An exception thrown inside a destroyer comes out as TargetInvocationException
				// and skips the remaining destroyers and the native reset.
				destroyer.DynamicInvoke(new object[] { null });
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Nested finally blocks ensure the observer and then the model handle are
					// disposed even if an earlier step throws.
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
