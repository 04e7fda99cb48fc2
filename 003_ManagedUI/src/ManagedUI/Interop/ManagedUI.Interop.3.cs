/*
 * Three view model bases, each pairing a native handle with a model observer, so that a change in
 * the native model raises PropertyChanged with an empty name; bindings treat that as every
 * property changing. Subclasses register setter callbacks for their commands and editable
 * properties. Dispose(true) calls each setter with null, resets the native handle, and then
 * disposes the observer and the handle in turn. The first class wraps the whole manager, the
 * second its direction method value, and the third its original surface method value.
 */
namespace ManagedUI.Interop {
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MCCoreBase.Interop.Planes;
using ZENVEVEL.Interop;
using MCCoreBase.ViewModels.Entity;
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class FilletToPlaneNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
	private PropertyChangedEventHandler m_PropertyChanged;
	public virtual event PropertyChangedEventHandler PropertyChanged {
		// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
		// handler while the delegates are combined.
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
	protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
		// The null-conditional read means raising with no subscribers does nothing.
		this.m_PropertyChanged?.Invoke(sender, args);
	}
	/// <summary>
	/// Raises with this object as sender. Passing string.Empty, as the observer callback does,
	/// signals that all properties changed.
	/// </summary>
	public virtual void RaisePropertyChanged(string propertyName) {
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
		m_ErrorsChanged?.Invoke(sender, args);
	}
	public void RaiseErrorsChanged(string propertyName) {
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}
	public virtual bool HasErrors {
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}
	/// <summary>
	/// Owns the native manager pointer. Subclasses read it through RawNativeModel, and only
	/// Dispose(true) resets and disposes it.
	/// </summary>
	protected readonly global::SurfaceFilletToPlaneHandle m_spNativeModel;
	private readonly global::ManagedPointerHandle m_spModelObserverImpl;
	/// <summary>
	/// Holds the host's manager, with an observer of its model that reports its changes here.
	/// </summary>
	protected unsafe FilletToPlaneNativeViewModel(global::ISurfaceFilletToPlaneManager* manager) {
		// The observer is attached to the address of the manager's Model. Its callback raises
		// PropertyChanged with an empty name, so any model change refreshes every binding on this
		// object for as long as the observer handle lives.
		m_spNativeModel = new global::SurfaceFilletToPlaneHandle(manager);
		m_spModelObserverImpl = new global::ManagedPointerHandle((OpaqueBlock063*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
	}
	private bool m_IsDisposed;
	public unsafe global::ISurfaceFilletToPlaneManager* RawNativeModel {
		get {
			var ret = m_spNativeModel.GetPlaneManager();
			GC.KeepAlive(this);
			return ret;
		}
	}
	// Destructors
	private Action<ICommand> m_CommandDestroyer = null;
	/// <summary>
	/// Setters are combined into one multicast delegate, which ReleaseNativeModel invokes once with
	/// null. A command setter registers itself on every non-null assignment, so duplicates can
	/// build up. They are harmless: the second null assignment finds the field already null and
	/// changes nothing.
	/// </summary>
	protected void RegisterCommandDestroyer(Action<ICommand> setter) {
		m_CommandDestroyer += setter;
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Holds setters of different parameter types, so they are stored as Delegate and called
	/// through DynamicInvoke, in registration order.
	/// </summary>
	private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
	/// <summary>
	/// The typed Register methods only constrain what a subclass may add; all of them feed the same
	/// list.
	/// </summary>
	protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterEntityReferenceDestroyer(Action<EntityReferenceViewModelCollection> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterPlaneSelectionDestroyer(Action<MCCoreBase.Interop.Planes.PlaneSelectionViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterDirectionMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceFilletToPlaneManagerViewModel.EditableDirectionMethodViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterOriginalSurfaceDestroyer(Action<ZENVEVEL.Interop.SurfaceFilletToPlaneManagerViewModel.EditableOriginalSurfaceMethodViewModel> setter) {
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	private void ReleaseNativeModel() {
		// Commands are cleared first. Each command setter shown sets its property to null, raises
		// PropertyChanged for it and disposes the old command if it is IDisposable.
		m_CommandDestroyer?.Invoke(default(ICommand));
		// Nulling the delegate means a repeated release does not call the command setters again.
		m_CommandDestroyer = null;
		foreach (var setter in m_PropertyDestroyers) {
			// DynamicInvoke takes an argument array. Its single null element passes null to each
			// setter's one parameter, and an exception thrown by a setter arrives wrapped in
			// TargetInvocationException.
			setter.DynamicInvoke(new object[] { default(object) });
		}
		// If any setter above throws, this reset is skipped, but Dispose(bool) still disposes the
		// observer and the handle in its finally blocks.
		m_spNativeModel.reset();
		if (!m_IsDisposed) {
			m_IsDisposed = true;
		}
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
		) {
		// Only the disposing path releases anything; with false this method touches nothing.
		if (disposing) {
			try {
				ReleaseNativeModel();
			}
			finally {
				// Nested finally blocks run each step even if the one before it throws. The
				// observer is disposed before the model handle it watches.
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
		// SuppressFinalize comes after the release, so a Dispose(true) that throws leaves
		// finalization in place.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	public virtual System.Collections.IEnumerable GetErrors(string propertyName)
	{
		// No errors are recorded on this view model: HasErrors is always false.
		return System.Array.Empty<object>();
	}
}
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class EditableDirectionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
	private PropertyChangedEventHandler m_PropertyChanged;
	public virtual event PropertyChangedEventHandler PropertyChanged {
		// As in the manager view model, subscription locks on this instance.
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
	protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
		this.m_PropertyChanged?.Invoke(sender, args);
	}
	/// <summary>
	/// The observer callback calls this with string.Empty, meaning all properties changed.
	/// </summary>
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
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
		m_ErrorsChanged?.Invoke(sender, args);
	}
	public void RaiseErrorsChanged(string propertyName) {
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}
	/// <summary>
	/// Owns the direction method pointer given by the host. The observer below watches the Model
	/// inside that pointer's Value, not a manager model.
	/// </summary>
	protected readonly global::EditableDirectionMethodHandle m_spNativeModel;
	private readonly global::ModelObserverHandle21 m_spModelObserverImpl;
	/// <summary>
	/// Holds the host's direction method value, with an observer of its model that reports its
	/// changes here.
	/// </summary>
	protected unsafe EditableDirectionViewModelBase(global::ISurfaceFilletToPlaneManager.IEditableDirectionMethod* value) {
		m_spNativeModel = new global::EditableDirectionMethodHandle(value);
		// Any change in value->Value.Model raises PropertyChanged with an empty name, so every
		// binding on this object re-reads.
		m_spModelObserverImpl = new global::ModelObserverHandle21((OpaqueBlock061*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
	}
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
	/// Same order as the manager view model: commands to null, then property setters, then a reset
	/// of the direction method handle.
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
		[MarshalAs(UnmanagedType.U1)] bool disposing
		) {
		if (disposing) {
			try {
				ReleaseNativeModel();
			}
			finally {
				// The observer is disposed even if the release throws, and the direction method
				// handle is disposed even if the observer's disposal throws.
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
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class OriginalSurfaceViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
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
	protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
		this.m_PropertyChanged?.Invoke(sender, args);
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
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
		m_ErrorsChanged?.Invoke(sender, args);
	}
	public void RaiseErrorsChanged(string propertyName) {
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}
	/// <summary>
	/// Owns the original surface method pointer given by the host. The observer below watches
	/// value-&gt;Value.Model.
	/// </summary>
	protected readonly global::EditableOriginalSurfaceHandle m_spNativeModel;
	private readonly global::OriginalSurfaceObserverHandle m_spModelObserverImpl;
	/// <summary>
	/// Holds the host's original surface method value, with an observer of its model that reports
	/// its changes here.
	/// </summary>
	protected unsafe OriginalSurfaceViewModelBase2(global::ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* value) {
		m_spNativeModel = new global::EditableOriginalSurfaceHandle(value);
		// Any change in that model raises PropertyChanged with an empty name for this object.
		m_spModelObserverImpl = new global::OriginalSurfaceObserverHandle((OpaqueBlock062*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
	}
	private bool m_IsDisposed;
	public unsafe global::ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* RawNativeModel {
		get {
			var ret = m_spNativeModel.GetEditableOriginalSurfaceMethod();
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
	/// Commands go to null first, then registered property setters, then the original surface
	/// handle is reset.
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
		[MarshalAs(UnmanagedType.U1)] bool disposing
		) {
		if (disposing) {
			try {
				ReleaseNativeModel();
			}
			finally {
				// The observer and then the handle are disposed in finally blocks, so a failure in
				// an earlier step does not skip them.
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
