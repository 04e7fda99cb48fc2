	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;
	using CNCSoftware.MVVM;
	using Microsoft.Win32;

namespace ManagedUI.Interop
{
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public partial class NativeEditableGeometryViewModelBase2
		: INotifyPropertyChanged,
			INotifyDataErrorInfo,
			System.IDisposable
	{
		// INotifyPropertyChanged implementation...
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
		{
			System.ComponentModel.PropertyChangedEventHandler ev = PropertyChanged;
			if( ev != null ) ev( value0, value1 );
		}
		
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		// INotifyDataErrorInfo implementation...
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		
		/// <summary>
		/// Get-only auto property, so it stays at its default of false unless set in a constructor.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		
		protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> ev = ErrorsChanged;
			if( ev != null ) ev( value0, value1 );
		}
		
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Command hooks run first and null the commands, then the property hooks run, then the
		/// geometry handle is reset.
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
		
		public unsafe ISurfaceSweptManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				ISurfaceSweptManager.IEditableGeometryType* returnValue = m_spNativeModel.GetEditableGeometry();
				
				GC.KeepAlive(this);
				return returnValue;
			}
		}
		
		protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;

			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if( A_0 )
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

		protected readonly NativeEditableGeometryHandle7 m_spNativeModel;
		private readonly NativeEditableGeometryObserver m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

				public virtual System.Collections.IEnumerable GetErrors(string propertyName)
				{
					// No errors are recorded on this view model: HasErrors is always false.
					return System.Array.Empty<object>();
				}
	}
}
