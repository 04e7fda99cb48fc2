/*
 * Base view model that raises PropertyChanged and ErrorsChanged for bindings and owns a native
 * model handle plus a model observer. Event handlers are combined and removed under the instance
 * lock, and raising copies the delegate first. Property destroyers registered by derived classes
 * are kept as one multicast Action without duplicates, and Dispose(true) runs OnDispose before
 * releasing the observer and then the native model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ObservableViewModelBase : IViewModelBase, global::System.IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly NativeModelHandle2 m_spNativeModel;

	protected unsafe IObservableModelProxy* m_pModelProxy;

	protected bool m_InPropertyDestroyer;

	private readonly NativeModelObserver m_spModelObserver;

	private bool m_IsDisposed;

	private Action m_PropertyDestroyer;

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks this instance, so concurrent subscribe and unsubscribe calls don't
		// lose handlers.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
	{
		// Reading into a local means a handler removed on another thread between check and call
		// can't cause a null call.
		PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(sender, args);
		}
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// HasErrors and IsInvalid are getter-only auto-properties, so only this class's constructors
	/// can set them.
	/// </summary>
	public virtual bool HasErrors
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
	{
		EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
		if (eventHandler != null)
		{
			eventHandler(sender, args);
		}
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	public bool IsInvalid
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}

	[Browsable(false)]
	public unsafe ISurfaceDraftManager.IEditableGeometryType* RawNativeModel
	{
		get
		{
			ISurfaceDraftManager.IEditableGeometryType* result = m_spNativeModel.get();
			GC.KeepAlive(this);
			return result;
		}
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// Adds destroyer only if it is not already in the invocation list; delegate equality
		// compares target and method, so registering the same method on the same instance twice
		// leaves one entry.
		if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The finalizer path does nothing here. On dispose, OnDispose runs first, then the observer
	/// and native model handles are disposed, each in a finally so an exception earlier still
	/// releases them.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			return;
		}
		try
		{
			OnDispose();
		}
		finally
		{
			try
			{
				((global::System.IDisposable)m_spModelObserver).Dispose();
			}
			finally
			{
				((global::System.IDisposable)m_spNativeModel).Dispose();
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
