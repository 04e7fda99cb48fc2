/*
 * Exposes a native spline-edit manager to data binding. The constructor wraps the manager pointer
 * in a handle and registers an observer on the manager's model. That observer's callback raises
 * PropertyChanged with an empty name, which binding clients treat as every property having
 * changed. Derived view models register setters that disposal calls with null to clear their
 * commands and editable values. Dispose(true) runs those setters, resets the native handle, then
 * disposes the observer and the handle, while Dispose(false) releases nothing. HasErrors is always
 * false and GetErrors returns an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class SplineEditViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly SplineEditHandle m_spNativeModel;

	private readonly SplineEditObserverHandle m_spModelObserverImpl;

	private bool m_IsDisposed;

	private Action<ICommand> m_CommandDestroyer;

	/// <summary>
	/// Setters with different parameter types share this list as plain Delegate, which is why
	/// OnDestroy has to call them through DynamicInvoke.
	/// </summary>
	private readonly List<Delegate> m_PropertyDestroyers;

	/// <summary>
	/// Holds the host's manager for the life of the view model, with an observer of the manager's
	/// model that reports its changes here.
	/// </summary>
	protected unsafe SplineEditViewModelBase(global::IWireframeSplineEditManager* manager)
	{
		m_PropertyDestroyers = new List<Delegate>();
		m_spNativeModel = new SplineEditHandle(manager);
		// Whenever the observed model reports a change, the callback raises PropertyChanged with
		// an empty name, so bound views re-read all properties instead of one.
		m_spModelObserverImpl = new SplineEditObserverHandle((NativeSplineEditObserverCallback*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
	}

	private void OnDestroy()
	{
		// Command setters run first. The combined delegate receives null once and is then dropped,
		// so a repeated OnDestroy does not call them again.
		Action<ICommand> commandDestroyer = m_CommandDestroyer;
		if (commandDestroyer != null)
		{
			commandDestroyer(null);
			m_CommandDestroyer = null;
		}
		foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
		{
			// DynamicInvoke with a one-element array holding null passes null as the single
			// argument whatever the parameter type, so an Action<EditableDoubleViewModel> and an
			// Action<EditableBoolViewModel> both receive null.
			propertyDestroyer.DynamicInvoke(new object[] { null });
		}
		// The reset comes after every setter, so each setter still runs while the handle holds the
		// manager.
		m_spNativeModel.reset();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	private void OnFinalize()
	{
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
		// subscriber through interleaved Combine and Remove.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
			GC.KeepAlive(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
			GC.KeepAlive(this);
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
		// The null-conditional reads the field once, so a handler removed concurrently cannot turn
		// the call into a null invocation. With no subscribers nothing happens.
		this.m_PropertyChanged?.Invoke(sender, args);
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
			GC.KeepAlive(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
			GC.KeepAlive(this);
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
	{
		this.m_ErrorsChanged?.Invoke(sender, args);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	public unsafe global::IWireframeSplineEditManager* RawNativeModel
	{
		get
		{
			// The pointer is read from the handle on every access, so callers get whatever the
			// handle holds at that moment.
			global::IWireframeSplineEditManager* result = m_spNativeModel.GetNativeModel();
			GC.KeepAlive(this);
			return result;
		}
	}

	protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterCommandDestroyer(Action<ICommand> setter)
	{
		// Command setters are chained into one multicast delegate, so OnDestroy's single call with
		// null reaches each registered setter in registration order.
		m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The nested finally blocks dispose the observer and then the handle even if a setter or
		// the reset throws.
		if (disposing)
		{
			try
			{
				OnDestroy();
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
			return;
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// SuppressFinalize after the managed cleanup stops the runtime from finalizing this
		// instance later.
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
