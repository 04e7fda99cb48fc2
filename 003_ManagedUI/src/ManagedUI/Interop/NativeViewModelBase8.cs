/*
 * Base view model over a native split manager, using the same release scheme as the swept base. A
 * SplitManagerHandle holds the manager, and a ModelHandle observes its model and raises
 * PropertyChanged with an empty name on change. Derived classes register EditableBoolViewModel
 * setters through RegisterPropertyDestroyer. On Dispose those setters, and any command setters,
 * are called with null before the handle is reset; the observer and then the handle are disposed
 * afterwards.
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
	public partial class SplitNativeViewModel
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
		/// Order matters: command setters, then property setters, then reset. Every child view
		/// model is cleared before the manager handle is reset.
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
		
		public unsafe ISurfaceSplitManager* RawNativeModel
		{
			get
			{
				ISurfaceSplitManager* returnValue = m_spNativeModel.GetSplitManager();
				
				GC.KeepAlive(this);
				return returnValue;
			}
		}
		
		/// <summary>
		/// The setter is stored in a list and later called through DynamicInvoke with null. A
		/// property registered more than once is nulled on the first call, and later calls see no
		/// change.
		/// </summary>
		protected void RegisterPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);

			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Only disposing true releases. The finally chain still disposes the observer and the
		/// handle if an earlier step throws.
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

		protected readonly SplitManagerHandle m_spNativeModel;
		private readonly ModelHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe SplitNativeViewModel(ISurfaceSplitManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new SplitManagerHandle(manager);
			// The observer is built after the handle, on the manager's Model. Dispose releases it
			// before the handle.
			m_spModelObserverImpl = new ModelHandle((OpaqueBlock086*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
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
