/*
 * Wraps a native model handle and an observer handle in a managed view model that raises
 * PropertyChanged and ErrorsChanged on request. Subscribers are kept in private delegate fields
 * whose add and remove accessors are synchronized, and RaisePropertyChanged and RaiseErrorsChanged
 * pass through the virtual raise_ methods, which derived classes may override. RawNativeModel
 * reads the native manager pointer through the model handle. Dispose(true) runs
 * ReleaseManagedState first, then disposes the observer handle and then the model handle.
 * Dispose(false) does nothing in this class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class WireframeLineNormalNativeViewModelBase : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly global::WireframeLineNormalPointHandle m_spNativeModel;

	protected unsafe global::IObservableModelProxy* m_pModelProxy;

	/// <summary>
	/// Derived view models set this to true at the start of each property destroyer, before they
	/// clear and dispose a value.
	/// </summary>
	protected bool m_InPropertyDestroyer;

	private readonly global::WireframeLineNormalObserverHandle m_spModelObserver;

	private bool m_IsDisposed;

	/// <summary>
	/// Registered destroyer callbacks are kept as one multicast delegate, and
	/// RegisterPropertyDestroyer keeps each distinct delegate in it only once.
	/// </summary>
	private Action m_PropertyDestroyer;

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks the instance, so concurrent subscribe and unsubscribe calls cannot
		// overwrite each other's Combine result.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// With no subscribers the field is null and nothing is raised.
		m_PropertyChanged?.Invoke(sender, e);
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
		}
	}

	[SpecialName]
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
	{
		m_ErrorsChanged?.Invoke(sender, e);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	[Browsable(false)]
	public unsafe global::IWireframeLineNormalPointManager* RawNativeModel
	{
		get
		{
			global::IWireframeLineNormalPointManager* nativeModel = m_spNativeModel.GetNativeModel();
			// Keeps this view model, and with it the handle, reachable until the pointer has been
			// read.
			GC.KeepAlive(this);
			return nativeModel;
		}
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// Delegate equality compares target and method, so registering the same bound method twice
		// adds it once. A null destroyer leaves the list unchanged.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The nested finally blocks make the observer handle, and then the model handle,
				// get disposed even if an earlier step throws.
				ReleaseManagedState();
			}
			finally
			{
				try
				{
					((IDisposable)m_spModelObserver).Dispose();
				}
				finally
				{
					((IDisposable)m_spNativeModel).Dispose();
				}
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Dispose(true) has already done the cleanup, so the finalizer is not needed.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
