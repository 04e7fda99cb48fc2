/*
 * Exposes a native spiral manager to data binding through the same scheme as the spline-edit base.
 * The manager pointer sits in a handle, and an observer on the manager's model raises
 * PropertyChanged with an empty name. Setters registered by derived classes are called with null
 * on disposal, before the handle is reset and the observer and handle are disposed. A second,
 * parameterless constructor sets no fields, and errors are never reported.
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
public class ViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly SpiralManagerHandle m_spNativeModel;

	private readonly SpiralManagerObserverHandle m_spModelObserverImpl;

	private bool m_IsDisposed;

	private Action<ICommand> m_CommandDestroyer;

	/// <summary>
	/// Holds setters of several parameter types as Delegate, which OnDestroy calls through
	/// DynamicInvoke with a single null argument.
	/// </summary>
	private readonly List<Delegate> m_PropertyDestroyers;

	private void OnDestroy()
	{
		Action<ICommand> commandDestroyer = m_CommandDestroyer;
		if (commandDestroyer != null)
		{
			// After the combined command setters are called with null, the field is cleared so a
			// later OnDestroy skips them.
			commandDestroyer(null);
			m_CommandDestroyer = null;
		}
		foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
		{
			propertyDestroyer.DynamicInvoke(new object[] { null });
		}
		// The reset runs after all setters, so they run while the handle still holds the manager.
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
		// Synchronized serialises add and remove on this instance, so combining and removing
		// handlers from several threads keeps every subscriber.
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
		// The field is read once, so the call does nothing with no subscribers and cannot throw if
		// the last handler is removed concurrently.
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

	/// <summary>
	/// Kept for DialogViewModelBase11's constructor without a manager.
	/// </summary>
	protected ViewModelBase5()
	{
	}

	/// <summary>
	/// Holds the host's manager for the life of the view model, with an observer of the
	/// manager's model that reports its changes here.
	/// </summary>
	protected unsafe ViewModelBase5(global::IWireframeSpiralManager* manager)
	{
		m_PropertyDestroyers = new List<Delegate>();
		m_spNativeModel = new SpiralManagerHandle(manager);
		// The callback raises PropertyChanged with an empty name whenever the observed model
		// reports a change, so bindings refresh every property.
		m_spModelObserverImpl = new SpiralManagerObserverHandle((NativeSpiralObserverCallback*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
	}

	public unsafe global::IWireframeSpiralManager* RawNativeModel
	{
		get
		{
			// The handle is read on each access, so the pointer returned is the one the handle
			// holds now.
			global::IWireframeSpiralManager* result = m_spNativeModel.GetNativeModel();
			GC.KeepAlive(this);
			return result;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The nested finally blocks dispose the observer and then the handle even when OnDestroy
		// throws, while disposing false releases nothing.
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
		// SuppressFinalize follows the full managed cleanup, so the runtime will not finalize this
		// instance afterwards.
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
