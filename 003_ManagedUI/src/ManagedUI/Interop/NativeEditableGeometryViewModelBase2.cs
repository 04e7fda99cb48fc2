/*
 * Wraps one native editable-geometry value as a bindable view model in three layers.
 * NativeEditableGeometryViewModelBase2 holds a handle to the native object and an observer that
 * turns any change in its model into a PropertyChanged with an empty name. On Dispose it clears
 * registered commands before resetting and disposing both. EditableValueViewModelBase6 adds an
 * EnterKey command and flag properties. SweptGeometryTypeValue routes Value to the native GetValue
 * and SetValue, and adds an AssignValue command that parses an enum name. Only a command setter
 * given a non-null value ties that command's disposal to the view model.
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
	public partial class NativeEditableGeometryViewModelBase2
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
		
		/// <summary>
		/// An empty name, as the model observer passes, is the INotifyPropertyChanged convention
		/// for telling bindings that every property may have changed.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		// INotifyDataErrorInfo implementation...
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		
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
		/// Releases in a fixed order. The combined command setters are called with null, which
		/// stores null in each command and disposes the old one. Each setter in
		/// m_PropertyDestroyers is then called with null. Only after that is the handle reset, so
		/// every setter still runs while the handle holds its object.
		/// </summary>
		private void ReleaseNativeModel()
		{
			if( m_CommandDestroyer != null )
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			// DynamicInvoke is used because the list holds Action<T> setters of differing T. An
			// exception thrown by a setter comes back wrapped in a TargetInvocationException and
			// ends the loop before reset.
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
		
		/// <summary>
		/// Reads the pointer through the handle on each access. GC.KeepAlive keeps this view model
		/// reachable until the read has finished.
		/// </summary>
		public unsafe ISurfaceSweptManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				ISurfaceSweptManager.IEditableGeometryType* returnValue = m_spNativeModel.GetEditableGeometry();
				
				GC.KeepAlive(this);
				return returnValue;
			}
		}
		
		/// <summary>
		/// Setters are combined into one multicast delegate, so each non-null assignment adds
		/// another copy. On release a duplicate finds the field already null and changes nothing.
		/// </summary>
		protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;

			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases anything; with false this method does nothing. The
			// nested finally blocks still dispose the observer, then the handle, if
			// ReleaseNativeModel or the observer's Dispose throws.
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

		protected readonly NativeEditableGeometryHandle7 m_spNativeModel;
		private readonly NativeEditableGeometryObserver m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's value, with an observer of its model that reports its changes here.
		/// </summary>
		protected unsafe NativeEditableGeometryViewModelBase2(ISurfaceSweptManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new NativeEditableGeometryHandle7(value);
			// The callback is registered on the native value's Model. Each time the native side
			// invokes it, PropertyChanged is raised with an empty name. Dispose releases this
			// observer before the handle.
			m_spModelObserverImpl = new NativeEditableGeometryObserver((OpaqueBlock087*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

				public virtual System.Collections.IEnumerable GetErrors(string propertyName)
				{
					// No errors are recorded on this view model: HasErrors is always false.
					return System.Array.Empty<object>();
				}
	}
	
	public abstract class EditableValueViewModelBase6
		: NativeEditableGeometryViewModelBase2,
			System.IDisposable
	{
		// Command properties...
		[DisplayName("EnterKey")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			// A non-null value registers a setter, so that release later passes null here. A
			// changed value raises PropertyChanged and disposes the replaced command if it is
			// IDisposable. Assigning the same command again registers one more setter and raises
			// nothing.
			private set
			{
				if( value != null )
				{
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				
				ICommand oldValue = m_EnterKeyCommand;
				if(oldValue != value)
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					System.IDisposable disposable = oldValue as System.IDisposable;
					if( disposable != null )
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}
		
		/// <summary>
		/// Plain field storage with no notification.
		/// </summary>
		public virtual ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		
		/// <summary>
		/// These flags are auto-properties: setting them raises no PropertyChanged.
		/// </summary>
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		
		private ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType m_Value;
		private ICommand m_EnterKeyCommand;

		protected unsafe EditableValueViewModelBase6(ISurfaceSweptManager.IEditableGeometryType* value)
			: base(value)
		{
		}
	}
	
	public class SweptGeometryTypeValue
		: ManagedUI.Interop.EditableValueViewModelBase6
	{
		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		public unsafe SweptGeometryTypeValue(ISurfaceSweptManager.IEditableGeometryType* value)
			: base(value)
		{
			// Assigned through the private setter, which registers the command for disposal on
			// release.
			AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
		}

		/// <summary>
		/// This property replaces the base storage with the host's value, so the base field is not
		/// used through this type.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType Value
		{
			// The native int is cast straight to the enum with no range check. An int with no
			// matching member comes back as an unnamed enum value. The setter casts back to int.
			get { return ( ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType )RawNativeModel->Value.GetValue(); }
			set { RawNativeModel->Value.SetValue( (int)value ); }
		}
		
		// Command properties...
		[DisplayName("AssignValue")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if( value != null )
				{
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}
				
				ICommand oldValue = m_AssignValueCommand;
				if(oldValue != value)
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					System.IDisposable disposable = oldValue as System.IDisposable;
					if( disposable != null )
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}
		
		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse here is case-sensitive. It throws ArgumentNullException for null and
			// ArgumentException for an empty or unknown name. It also accepts a numeric string, so
			// "3" assigns (GeometryType)3 whether or not such a member exists.
			Value = ( ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType )Enum.Parse(typeof( ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType ), value);
			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		private ICommand m_AssignValueCommand;
	}
}
