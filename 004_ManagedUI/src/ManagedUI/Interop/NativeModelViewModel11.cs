/*
 * Base view model that wraps a native `ISurfaceNetManager`. The constructor keeps the manager in a
 * handle and registers a model observer whose callback raises `PropertyChanged` with an empty
 * name. `PropertyChanged` and `ErrorsChanged` events use synchronized accessors, and each raise
 * goes through a snapshot of the delegate. Derived classes register destroyer delegates once each
 * and can read the raw manager pointer. `Dispose()` runs `DestroyModel`, then disposes the
 * observer handle, then the manager handle.
 */
#pragma warning disable 1591
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel11 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// `Synchronized` locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler during `Delegate.Combine` or `Delegate.Remove`.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// The local copy keeps the null check and the call on one delegate, even if the last
			// handler is removed in between.
			var handler = m_PropertyChanged;
			if(handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// Virtual, so derived classes can intercept every notification raised by name, including
		/// the model observer's.
		/// </summary>
		public virtual void RaisePropertyChanged(String propertyName)
		{
			this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			var handler = m_ErrorsChanged;
			if(handler != null)
			{
				handler(sender, args);
			}
		}

		public void RaiseErrorsChanged(String propertyName)
		{
			this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe ISurfaceNetManager* RawNativeModel
		{
			get
			{
				// `GC.KeepAlive` keeps this instance, and so its handle, from being finalized
				// while the pointer is being read.
				var result = m_spNativeModel.op_MemberSelection();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer is combined in only when it is absent from the invocation list. Delegate
			// equality compares target and method, so registering the same bound method twice
			// leaves one entry.
			if(m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}

			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Each following step runs in a `finally` block, so the observer and manager
					// handles are still disposed if `DestroyModel` throws. The observer handle
					// goes before the manager handle it watches.
					this.DestroyModel();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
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
			this.Dispose(true);
			// Disposing already ran, so finalization is suppressed.
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}

		protected readonly SurfaceNetManagerHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		bool m_IsDisposed;
		Action m_PropertyDestroyer;

		protected bool m_InPropertyDestroyer;
		readonly ValuesObserverHandle m_spModelObserver;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeModelViewModel11(ISurfaceNetManager* manager)
		{
			m_spNativeModel = new SurfaceNetManagerHandle(manager);
			// An empty property name in `PropertyChangedEventArgs` is taken by WPF bindings as
			// "all properties changed", so any model change refreshes every binding.
			m_spModelObserver = new ValuesObserverHandle(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

	}
}
