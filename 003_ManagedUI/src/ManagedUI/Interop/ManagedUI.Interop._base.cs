/*
 * Builds view models over a host geometry type value. ObservableViewModelBase holds the value in a
 * handle and observes its model, raising PropertyChanged with an empty name on each change. Its
 * Dispose clears the registered commands, resets the value, then disposes the observer and the
 * handle. BlendThreeSurfacesGeometryTypeValueBase adds command and state properties over a locally
 * stored value. BlendThreeSurfacesGeometryTypeValue replaces that value with reads and writes on
 * the host, and adds a command that sets it from an enum name. Each level's Dispose runs its own
 * private cleanup first and the base level's in a finally, so cleanup runs from the most derived
 * level down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
	#region ObservableViewModelBase

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ObservableViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, IDisposable
	{
        /// <summary>
        /// Backing delegates for the two events, changed only inside the synchronized accessors.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler nativeEvent_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> nativeEvent_ErrorsChanged;

		protected readonly global::NativeGeometryHandle m_spNativeModel;

		private readonly global::NativeObserverHandle2 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate of command setters; child view model setters go in
		/// m_PropertyDestroyers instead.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's geometry type value for the life of the view model, with an observer of
		/// its model that reports its changes here.
		/// </summary>
		protected unsafe ObservableViewModelBase(global::ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeGeometryHandle(value);
			// The observer is made on the model inside the value the handle now holds; its
			// callback raises PropertyChanged with an empty name, so every binding to this view
			// model refreshes.
			m_spModelObserverImpl = new global::NativeObserverHandle2((OpaqueBlock041*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

		#region Methods

		private void InternalDisposeManaged()
		{
			{
				if (m_CommandDestroyer != null)
				{
					// Invokes every registered command setter with null. Each setter then stores
					// null, raises its change and disposes the old command if it is disposable.
					m_CommandDestroyer(null);
					m_CommandDestroyer = null;
				}

                foreach (var value in m_PropertyDestroyers)
				{
					// Each child setter gets a null argument; with null, the setters register
					// nothing, so the list is not changed during the loop.
					value.DynamicInvoke(new object[] { null });
				}


			}

			// The geometry value is reset through the handle before Dispose disposes the observer
			// and the handle.
			m_spNativeModel.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region INotifyPropertyChanged

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Local copy, so the delegate tested for null is the same one invoked.
			var oh = nativeEvent_PropertyChanged;
			if (oh != null)
			{
				oh(sender, args);
			}
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance so concurrent subscriptions do not overwrite
			// each other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)] add
			{
				nativeEvent_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(nativeEvent_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)] remove
			{
				nativeEvent_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(nativeEvent_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the event <see cref="PropertyChanged">PropertyChanged</see>.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region INotifyDataErrorInfo

		/// <summary>
		/// Getter-only auto-property with no initialiser, so it reads false unless a derived class
		/// overrides it.
		/// </summary>
		public virtual bool HasErrors { get; }

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			var oh = nativeEvent_ErrorsChanged;
			if (oh != null)
			{
				oh(sender, args);
			}
		}

		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add
			{
				nativeEvent_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(nativeEvent_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)] remove
			{
				nativeEvent_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(nativeEvent_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the event <see cref="ErrorsChanged">ErrorsChanged</see>.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		#endregion

		#region Properties

		// Subscriptors can use this property to acquire the raw native pointer for arguments and operations.
		public unsafe global::ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				// Reads the first pointer-sized field of the handle's native block, as
				// NativeGeometryHandle.GetModelPointer shows; KeepAlive holds this view model
				// until the read is done.
				var result = m_spNativeModel.GetModelPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Lets the destructor keep track of <paramref name="setter" />.
		/// </summary>
        /// <param name="setter"></param>
		protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
		{
			// Every command setter is combined in, so one null invocation at disposal clears all
			// of them.
			m_CommandDestroyer = (System.Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Disposal order is managed cleanup, then the observer, then the handle; each step is
			// reached even if an earlier one throws.
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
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
			else
			{
				InternalDisposeUnmanaged();
			}
		}

		public	 void Dispose()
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

	#endregion

	#region BlendThreeSurfacesGeometryTypeValueBase

	/// <summary>
	/// Adds command and state properties to the observed geometry value. Value here is a plain
	/// field, used only where a derived class does not override it.
	/// </summary>
	public abstract class BlendThreeSurfacesGeometryTypeValueBase : ObservableViewModelBase, IDisposable
	{
		private ICommand m_EnterKeyCommand;
		private ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType m_Value;

		protected unsafe BlendThreeSurfacesGeometryTypeValueBase(global::ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* value)
			: base(value)
		{
		}

		#region Methods

		private void InternalDisposeManaged()
		{
		}

		private void InternalDisposeUnmanaged()
		{
		}

		#endregion

		#region Properties

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
			private set
			{
				// A non-null value registers a setter that routes back through here with null at
				// disposal, clearing and disposing the command; a null value registers nothing.
				if (value != null)
				{
					RegisterCommandDestroyer(o => { EnterKeyCommand = o; });
				}
				var oldValue = m_EnterKeyCommand;
				// The same reference gives no change event and no disposal. Otherwise the new
				// command is stored and announced before the old one is disposed.
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public virtual ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		/// <summary>
		/// Plain auto-properties: setting them raises no PropertyChanged.
		/// </summary>
		public bool IsEnabled { get; set; }

		public bool IsHardLocked { get; set; }

		public bool IsSoftLocked { get; set; }

		public bool HasSyntaxError { get; set; }

		public bool HasValue { get; set; }

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// This level's private InternalDisposeManaged does nothing, and base.Dispose runs in
			// the finally either way.
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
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
					InternalDisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	#endregion

	#region BlendThreeSurfacesGeometryTypeValue

	/// <summary>
	/// Binds the geometry type to the host's value and lets a string command set it by enum name.
	/// </summary>
	public class BlendThreeSurfacesGeometryTypeValue : BlendThreeSurfacesGeometryTypeValueBase
	{
		private ICommand m_AssignValueCommand;

		protected unsafe BlendThreeSurfacesGeometryTypeValue(global::ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* value)
			: base(value)
		{
			// Assigning through the setter registers its destroyer, so the command is cleared and
			// disposed along with the view model.
			AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
		}

		#region Methods

		private void InternalDisposeManaged()
		{
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse matches names case-sensitively. For example, "Sheet" gives
			// GeometryType.Sheet, which the Value setter writes to the host as 1. A null or
			// unknown name throws, and Value is left unchanged.
			Value = (ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType), value);
			GC.KeepAlive(this);
		}

		#endregion

		#region Properties

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(o => { AssignValueCommand = o; });
				}
				var oldValue = m_AssignValueCommand;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					(oldValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read and set on the host's value, separate from the base class's m_Value field; its
		/// change comes back through the observer.
		/// </summary>
		public override unsafe ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType Value
		{
			// The host's integer is cast to GeometryType; for example, 2 reads as Mesh.
			get { return (ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); }
			set { RawNativeModel->Value.SetValue((int)value); }
		}

		#endregion

		/// <summary>
		/// Releases all managed and unmanaged resoures.
		/// </summary>
		/// <param name="disposing">True if called from user code.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					InternalDisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path this level has no cleanup of its own and goes straight to
				// the base.
				base.Dispose(false);
			}
		}
	}

	#endregion
}
