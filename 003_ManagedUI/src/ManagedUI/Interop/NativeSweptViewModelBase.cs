/*
 * Base view model over a native swept manager. It holds the manager through a
 * NativeSweptManagerHandle and watches its model with an observer that raises PropertyChanged with
 * an empty name. Derived classes register setters: commands through RegisterCommandDestroyer, and
 * bool and geometry-type child view models through the two typed register methods. Dispose calls
 * all of them with null, resets the handle, then disposes the observer and the handle, each step
 * guarded by finally.
 */
namespace ManagedUI.Interop
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;

	using CNCSoftware.MVVM;
	using Microsoft.Win32;

	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public partial class NativeSweptViewModelBase
		: INotifyPropertyChanged,
			INotifyDataErrorInfo,
			System.IDisposable
	{
		// INotifyPropertyChanged implementation...
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			System.ComponentModel.PropertyChangedEventHandler ev = PropertyChanged;
			if( ev != null ) ev( sender, args );
		}
		
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		// INotifyDataErrorInfo implementation...
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> ev = ErrorsChanged;
			if( ev != null ) ev( sender, args );
		}
		
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Setters run before the reset, so children are cleared and disposed while the handle
		/// still holds the manager. A setter that throws ends the loop early, but Dispose's finally
		/// blocks still release the observer and the handle.
		/// </summary>
		private void ReleaseNativeModel()
		{
			if( m_CommandDestroyer != null )
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach( System.Delegate propertyDestroyer in m_PropertyDestroyers )
			{
				object[] param = new object[1];
				param[0] = null;
				propertyDestroyer.DynamicInvoke(param);
			}
			
			m_spNativeModel.reset();
			
			if( !m_IsDisposed )
			{
				m_IsDisposed = true;
			}
		}
		
		public unsafe ISurfaceSweptManager* RawNativeModel
		{
			get
			{
				ISurfaceSweptManager* returnValue = m_spNativeModel.GetSweptManager();
				
				GC.KeepAlive(this);
				return returnValue;
			}
		}
		
		/// <summary>
		/// Both typed register methods add the setter to one shared list. On release each setter is
		/// invoked through DynamicInvoke with a single null argument, whatever its Action&lt;T&gt;
		/// type.
		/// </summary>
		protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);

			GC.KeepAlive(this);
		}

		
		protected void RegisterGeometryTypeDestroyer(System.Action<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.EditableGeometryTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);

			GC.KeepAlive(this);
		}

		
		protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;

			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// The disposing flag gates everything. The nested finally blocks keep observer disposal
		/// ahead of handle disposal even when an earlier step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
					ReleaseNativeModel();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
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

		protected readonly NativeSweptManagerHandle m_spNativeModel;
		private readonly NativeSplitManagerObserver m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeSweptViewModelBase(ISurfaceSweptManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeSweptManagerHandle(manager);
			// The lambda captures this. Native notifications on the manager's model raise
			// PropertyChanged with an empty name for as long as the observer lives.
			m_spModelObserverImpl = new NativeSplitManagerObserver((OpaqueBlock088*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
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
