/*
 * Provides the same view-model base as the parting-line one, for a one-edge manager, and includes
 * a constructor. The constructor stores the manager in a native handle and attaches an observer to
 * the manager's model; the observer's callback raises PropertyChanged with an empty name. An empty
 * name tells bindings that every property may have changed, so any native edit refreshes the whole
 * view. Derived classes register bool and double setters. Dispose(true) calls those setters with
 * null, resets the handle, and then disposes the observer and the handle.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
#endregion

namespace ManagedUI.Interop
{
	#region NativeBackedViewModel3
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public unsafe partial class NativeBackedViewModel3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected NativeBackedViewModel3(global::IWireframeCurveOnOneEdgeManager* manager)
		{
			// Created in the base constructor, before the derived constructor runs, because the
			// derived property setters add to this list.
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::WireframeCurveOnOneEdgeNativeHandle(manager);
			// Watches the Model field inside the manager through its address. The lambda captures
			// this, so native changes are raised on this instance; the pointer the observer
			// returns is cast to OpaqueBlock116* and kept by the observer handle.
			m_spModelObserverImpl = new global::WireframeCurveOnOneEdgeObserverHandle((OpaqueBlock116*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
				GC.KeepAlive(this);
			}
		}

		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying to a local means an unsubscribe on another thread after the null check
			// cannot leave a null delegate to call.
			var handler = m_PropertyChanged;
			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Virtual, and the observer callback goes through it, so an override also sees every
		/// notification that starts in native code.
		/// </summary>
		public virtual void RaisePropertyChanged(String propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged -= value;
				GC.KeepAlive(this);
			}
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var handler = m_ErrorsChanged;
			if (handler != null)
				handler(sender, e);
		}

		public void RaiseErrorsChanged(String propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public global::IWireframeCurveOnOneEdgeManager* RawNativeModel
		{
			get
			{
				global::IWireframeCurveOnOneEdgeManager* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		/// <summary>
		/// Bool and double setters share one Delegate list; teardown calls each one through
		/// DynamicInvoke with a single null argument.
		/// </summary>
		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Commands are nulled first, then each property setter receives null, and the native model
		/// is reset last.
		/// </summary>
		void ReleaseManagedResources()
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate destroyer in m_PropertyDestroyers)
				destroyer.DynamicInvoke(new object[] { null });
			// Runs after the children are nulled, so they are disposed while the handle still
			// holds the manager.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		/// <summary>
		/// Only disposing=true does work. The nested finally blocks dispose the observer handle and
		/// then the native handle even if an earlier step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					// get rid of managed resources
					ReleaseManagedResources();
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
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#region Backing fields
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly global::WireframeCurveOnOneEdgeNativeHandle m_spNativeModel;
		private readonly global::WireframeCurveOnOneEdgeObserverHandle m_spModelObserverImpl;
		private Boolean m_IsDisposed;
		protected bool m_InPropertyDestroyer;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;
		#endregion

		/// <summary>
		/// Always false, so bindings never show errors and ErrorsChanged fires only through
		/// RaiseErrorsChanged.
		/// </summary>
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
	#endregion

}
