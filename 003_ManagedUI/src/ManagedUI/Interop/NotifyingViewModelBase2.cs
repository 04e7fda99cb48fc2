using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using ZENVEVEL;
using ZENVEVEL.Interop;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class NotifyingViewModelBase2 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_DataErrorsChanged;
		protected readonly NativeSurfaceTrimPlaneHolder m_spNativeModel;
		private readonly NativePropertyObserverHolder m_spModelObserverImpl;
		private bool m_IsDisposed;
		protected bool m_InPropertyDestroyer;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NotifyingViewModelBase2(ISurfaceTrimToPlaneManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeSurfaceTrimPlaneHolder(manager);
			m_spModelObserverImpl = new NativePropertyObserverHolder((OpaqueBlock092*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Order matters: commands and properties are cleared while the native model is still
		/// alive, then the model is reset.
		/// </summary>
		private void ReleaseManagedResources()
		{
			if (m_CommandDestroyer != null)
			{
				// Invokes every registered command setter with null, each of which disposes its
				// old command.
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate destroyer in m_PropertyDestroyers)
			{
				// Each registered setter is called with null; since the argument is null, its
				// declared cast type does not stop it from binding to any parameter type.
				destroyer.DynamicInvoke((EditableBoolViewModel)null);
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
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

		/// <summary>
		/// Called when a property value changes.
		/// </summary>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copies the handler first so an unsubscribe on another thread cannot null it between
			// the check and the call.
			PropertyChangedEventHandler event0 = m_PropertyChanged;
			if (event0 != null)
				event0(sender, args);
		}

		/// <summary>
		/// Raises the <c>PropertyChanged</c> event for the specified name.
		/// </summary>
		/// <param name="propertyName">
		/// A string that specifies the name of the property that changed.
		/// </param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Occurs when the validation errors have changed.
		/// </summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_DataErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_DataErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_DataErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_DataErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Called when the validation errors have changed.
		/// </summary>
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> event0 = m_DataErrorsChanged;
			if (event0 != null)
				event0(sender, args);
		}

		/// <summary>
		/// Raises the <c>ErrorsChanged</c> event for the specified property.
		/// </summary>
		/// <param name="propertyName">
		/// A string that specifies the name of the property that changed.
		/// </param>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Gets the raw native model.
		/// </summary>
		public unsafe ISurfaceTrimToPlaneManager* RawNativeModel
		{
			get
			{
				ISurfaceTrimToPlaneManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Registers a function to invoke a property setter.
		/// </summary>
		/// <param name="setter">
		/// A managed function to invoke in order to set a property value to null during destruction.
		/// </param>
		protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Registers a function to invoke a property setter.
		/// </summary>
		/// <param name="setter">
		/// A managed function to invoke in order to set a property value to null during destruction.
		/// </param>
		protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Registers a function to invoke a property setter.
		/// </summary>
		/// <param name="setter">
		/// A managed function to invoke in order to set a property value to null during destruction.
		/// </param>
		protected void RegisterPlaneSelectionDestroyer(Action<MCCoreBase.Interop.Planes.PlaneSelectionViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Registers a function to invoke a property setter.
		/// </summary>
		/// <param name="setter">
		/// A managed function to invoke in order to set a property value to null during destruction.
		/// </param>
		protected void RegisterDirectionMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.EditableDirectionMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Registers a function to invoke a command destroyer.
		/// </summary>
		/// <param name="setter">
		/// A managed function to invoke in order to set a command to null during destruction.
		/// </param>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combined rather than stored, so every command registered before disposal is cleared.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Disposes.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// Nested finally blocks ensure the native model is disposed even if the
					// observer or managed cleanup throws.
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
