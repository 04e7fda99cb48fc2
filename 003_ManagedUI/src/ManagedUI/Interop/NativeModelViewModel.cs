using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
	/// <summary>
	/// Base view model wrapping a native model, with change notification and
	/// destruction of the registered commands and properties.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CylinderNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly global::CylinderManagerHandle m_spNativeModel;
		private readonly global::CylinderObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe CylinderNativeViewModel(global::IPrimitiveCylinderManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::CylinderManagerHandle(manager);
			m_spModelObserverImpl = new global::CylinderObserverHandle((OpaqueBlock033*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Order matters: commands and properties are cleared through their setters before the
		/// native model is reset, so their disposal still finds the model alive.
		/// </summary>
		private void ReleaseResources()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// One null call clears every registered command, since all command setters are
				// combined into this single delegate.
				commandDestroyer(null);
				// Dropped after use so a second release does not clear the commands again.
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// Each property setter takes a different type, so the list holds plain delegates
				// and calls them with a null argument by reflection.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary/>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Notifies that a property has changed.
		/// </summary>
		/// <param name="propertyName">The name of the property that has changed</param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary/>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Notifies that the validation errors of a property have changed.
		/// </summary>
		/// <param name="propertyName">The name of the property</param>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The wrapped native model.
		/// </summary>
		public unsafe global::IPrimitiveCylinderManager* RawNativeModel
		{
			get
			{
				// The pointer stays valid only while this object is undisposed; after reset or
				// Dispose it must not be used.
				global::IPrimitiveCylinderManager* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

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

		protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterPushPullPropertyDestroyer(Action<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.EditablePushPullMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterPointDefinitionPropertyDestroyer(Action<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.EditablePointDefinitionMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combining keeps every registered setter, so registering the same property again
			// makes it clear more than once.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nothing is released when finalizing; only an explicit Dispose frees the native model
			// and observer.
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					// The observer is disposed before the native model, and each step sits in
					// finally so a failure does not skip the rest.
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

		/// <summary/>
		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization stops a second, finalizer-driven release after the explicit
			// one.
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
	} // \class CylinderNativeViewModel
} // \namespace ManagedUI.Interop
