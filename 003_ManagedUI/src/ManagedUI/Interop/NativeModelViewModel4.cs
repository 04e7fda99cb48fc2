/*
 * Managed view model over a native surface extrude manager, held through a model handle plus an
 * observer handle. Derived classes register destroyers: command setters are combined into one
 * multicast delegate, and property setters go into a list. Disposal calls each destroyer with null
 * to clear its property, resets the native model, then disposes the observer handle and the model
 * handle. Each later step sits in a finally, so a throw in an earlier step still lets it run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ExtrudeNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly NativeSurfaceExtrudeManagerHandle m_spNativeModel;
		private readonly SurfaceExtrudeObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public unsafe ISurfaceExtrudeManager* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetNativeModel();
			}
		}

		/// <summary>
		/// The command delegate runs once and is then dropped, so a repeated call skips it. The
		/// property list stays, so its setters run again. DynamicInvoke passes one null argument,
		/// matching the single parameter of each registered Action.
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
				destroyer.DynamicInvoke(new object[] { null });
			}
			// Runs after the destroyers, so properties are cleared before the native model is
			// reset.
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

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterGeometryTypePropertyDestroyer(Action<ZENVEVEL.ViewModels.SurfaceExtrudeManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combine with a null first argument yields setter itself. Later calls append, so one
			// invocation runs every registered setter in registration order.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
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
