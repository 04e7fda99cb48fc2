using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MCCoreBase.Interop.Planes;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class EditableDirectionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
	private PropertyChangedEventHandler m_PropertyChanged;
	public virtual event PropertyChangedEventHandler PropertyChanged {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			m_PropertyChanged += value;
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			m_PropertyChanged -= value;
			GC.KeepAlive(this);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
		this.m_PropertyChanged?.Invoke(value0, value1);
	}
	public virtual void RaisePropertyChanged(string propertyName) {
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
	public virtual bool HasErrors {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}
	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			m_ErrorsChanged += value;
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			m_ErrorsChanged -= value;
			GC.KeepAlive(this);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
		m_ErrorsChanged?.Invoke(value0, value1);
	}
	public void RaiseErrorsChanged(string propertyName) {
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}
	protected readonly global::EditableDirectionMethodHandle m_spNativeModel;
	private readonly global::ModelObserverHandle21 m_spModelObserverImpl;
	private bool m_IsDisposed;
	public unsafe global::ISurfaceFilletToPlaneManager.IEditableDirectionMethod* RawNativeModel {
		get {
			var ret = m_spNativeModel.GetEditableDirectionMethod();
			GC.KeepAlive(this);
			return ret;
		}
	}
	// Destructors
	private Action<ICommand> m_CommandDestroyer = null;
	protected void RegisterCommandDestroyer(Action<ICommand> setter) {
		m_CommandDestroyer += setter;
		GC.KeepAlive(this);
	}
	private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
	/// <summary>
	/// Same release order as the dialog base: commands, then property destroyers, then the native
	/// reset.
	/// </summary>
	private void ReleaseNativeModel() {
		m_CommandDestroyer?.Invoke(default(ICommand));
		m_CommandDestroyer = null;
		foreach (var setter in m_PropertyDestroyers) {
			setter.DynamicInvoke(new object[] { default(object) });
		}
		m_spNativeModel.reset();
		if (!m_IsDisposed) {
			m_IsDisposed = true;
		}
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool A_0
		) {
		// Cleanup runs only when called with true; the observer handle is disposed before the
		// model handle.
		if (A_0) {
			try {
				ReleaseNativeModel();
			}
			finally {
				try {
					m_spModelObserverImpl.Dispose();
				}
				finally {
					m_spNativeModel.Dispose();
				}
			}
		}
	}
	// Implement public accessible functions
	public void Dispose() {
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
}
