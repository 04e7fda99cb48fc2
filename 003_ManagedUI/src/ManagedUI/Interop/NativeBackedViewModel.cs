using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class PowerSurfaceNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region Events

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Sender is passed through so derived classes can forward events raised on behalf of other
		/// objects.
		/// </summary>
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			ErrorsChanged?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		#endregion

		/// <summary>
		/// Returns the native ISurfacePowerSurfaceManager instance.
		/// </summary>
		/// <remarks>
		/// Use this property with caution. Unforeseen interactions with the rest of the program may occur.
		/// </remarks>
		public unsafe global::ISurfacePowerSurfaceManager* RawNativeModel => m_spNativeModel.get();

		#region Methods


		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterEntityCollectionDestroyer(Action<ModelProxyCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterNormalTangencyDestroyer(Action<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.EditableNormalTangencyViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Destroy delegate that nulls the destroyed binding.</param>
		protected void RegisterGeometryTypeDestroyer(Action<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		/// <summary>
		/// Registers a destroy delegate to be executed when Dispose is called.
		/// </summary>

		/// <param name="setter">Event handler setter.</param>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;
		}

		/// <summary>
		/// Creates a new ModelProxyCollection object with the specified collection.
		/// </summary>
		/// <param name="setter">Event handler to be set.</param>
		protected unsafe void InitializeEntityCollection(Action<ModelProxyCollection> setter, global::EntityCollectionNative* collection)
		{
			setter(new ModelProxyCollection((global::EntityCollectionNativeBase*)collection));
		}

		#endregion


		/// <summary>
		/// Pointer to the Model
		/// </summary>
		protected readonly global::NativeManagerModel m_spNativeModel;
		private readonly global::ManagerObserverImpl m_spModelObserverImpl;

		#region IDisposable interface

		private bool m_IsDisposed = false;

		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe PowerSurfaceNativeViewModel(global::ISurfacePowerSurfaceManager* manager)
		{
			m_spNativeModel = new global::NativeManagerModel(manager);
			m_spModelObserverImpl = new global::ManagerObserverImpl((OpaqueBlock079*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Teardown order: managed destroyers and model reset, then the observer, then the model
		/// holder; the nested finally blocks make each later step run even if an earlier one
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Dispose_Model();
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

		private void Dispose_Model()
		{
			Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Nulling commands before the native reset means no bound command outlives the
				// native model it calls into.
				commandDestroyer(obj: null);
				this.m_CommandDestroyer = null;
			}

			using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Delegate current = enumerator.Current;
					// DynamicInvoke is needed because the list holds setters of differing
					// parameter types; a passed null fits each reference-typed parameter.
					current.DynamicInvoke(new object[] { null });
				}
			}

			// Reset follows the destroyers, since their setters dispose wrappers that may still
			// reach the native model.
			m_spNativeModel.reset();
			System.GC.KeepAlive(this);
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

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
