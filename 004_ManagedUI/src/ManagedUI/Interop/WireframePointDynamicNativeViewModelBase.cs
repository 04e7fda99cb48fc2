/*
 * Gives a native manager handle and its observer handle a managed face with change and error
 * notification. Handlers live in private delegate fields that are updated under the instance lock.
 * RaisePropertyChanged and RaiseErrorsChanged build event args and call the overridable raise_
 * methods. RawNativeModel dereferences the model handle to reach the native manager. Disposal runs
 * ReleaseManagedState, then disposes the observer handle and then the model handle, and each step
 * is guarded by finally. The non-disposing path does nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class WireframePointDynamicNativeViewModelBase : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly global::WireframePointDynamicHandle m_spNativeModel;

	protected unsafe global::IObservableModelProxy* m_pModelProxy;

	/// <summary>
	/// Derived view models set this flag when a property destroyer starts.
	/// </summary>
	protected bool m_InPropertyDestroyer;

	private readonly global::WireframePointDynamicObserverHandle m_spModelObserver;

	private bool m_IsDisposed;

	/// <summary>
	/// Holds the destroyer callbacks as a single multicast delegate, and duplicates are filtered
	/// out when a callback is registered.
	/// </summary>
	private Action m_PropertyDestroyer;

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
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
		m_PropertyChanged?.Invoke(sender, e);
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		// Locks on this instance while m_ErrorsChanged is replaced, so when two threads subscribe
		// at once, both handlers end up in the list.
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
		// The field is null when nobody subscribed, and the raise is then skipped.
		m_ErrorsChanged?.Invoke(sender, e);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	[Browsable(false)]
	public unsafe global::IWireframePointDynamicManager* RawNativeModel
	{
		get
		{
			global::IWireframePointDynamicManager* nativeModel = m_spNativeModel.GetNativeModel();
			// Keeps the view model alive past the native read, so the handle it owns cannot be
			// finalized while its pointer is dereferenced.
			GC.KeepAlive(this);
			return nativeModel;
		}
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// LastIndexOf uses delegate equality, which compares target and method. For example, two
		// registrations of one bound method leave a single entry.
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
				ReleaseManagedState();
			}
			finally
			{
				// This is reached even if ReleaseManagedState throws. The inner finally likewise
				// makes sure the model handle is disposed after the observer handle.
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
		// Cleanup has already run, so the runtime need not call a finalizer for this object.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
