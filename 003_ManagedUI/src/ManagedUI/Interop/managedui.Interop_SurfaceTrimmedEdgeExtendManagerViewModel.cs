/*
 * Gives a native trimmed-edge-extend manager a managed form for data binding. The view model holds
 * the manager through a handle. An observer created on the manager's model raises PropertyChanged
 * with an empty name whenever the model reports a change. Derived view models register setters as
 * property destroyers. Disposal calls each destroyer with null, then disposes the observer handle
 * and finally the manager handle. Event subscription locks on the instance, and GC.KeepAlive keeps
 * the object reachable while its native pointers are in use.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

#pragma warning disable CS1591

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModelBase3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the manager pointer: RawNativeModel reads through this handle, and Destroy resets
		/// it.
		/// </summary>
		protected readonly unsafe global::NativeTrimmedEdgeExtendHandle m_spNativeModel;

		private readonly global::NativeModelObserverHandle12 m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Setters registered by derived classes, each taking one argument; Destroy invokes every
		/// entry with null.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeModelViewModelBase3(ISurfaceTrimmedEdgeExtendManager* manager)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new global::NativeTrimmedEdgeExtendHandle(manager);
			// An empty property name tells binding clients that every property may have changed,
			// so this one observer covers all values.
			m_spModelObserverImpl = new global::NativeModelObserverHandle12((OpaqueBlock095*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		public unsafe ISurfaceTrimmedEdgeExtendManager* RawNativeModel
		{
			get
			{
				ISurfaceTrimmedEdgeExtendManager* e;
				e = m_spNativeModel.GetNativeModel();
				// Keeps this object, and with it the handle, reachable until the pointer has been
				// read.
				GC.KeepAlive(this);
				return e;
			}
		}

		private void Destroy()
		{
			if (m_CommandDestroyer != null)
			{
				// The command destroyer receives null and is then cleared, so a second Destroy
				// skips it.
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke takes an argument array, and its single null becomes the setter's
				// value. For Distance, the old editable view model is swapped for null,
				// PropertyChanged fires, and the old one is disposed.
				object[] array = new object[1] { null };
				propertyDestroyer.DynamicInvoke(array);
			}
			// Runs after the destroyers, so the editable values built from the manager are
			// released before its handle is reset.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
			// handler while combining.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			PropertyChangedEventHandler e;
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot leave a null to invoke.
			e = m_PropertyChanged;
			if (e != null)
			{
				e(sender, args);
			}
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
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			EventHandler<DataErrorsChangedEventArgs> e;
			e = m_ErrorsChanged;
			if (e != null)
			{
				e(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected void RegisterPropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			// Stored as Delegate so that Destroy can call it through DynamicInvoke without knowing
			// its argument type.
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With false nothing is released here.
			if (disposing)
			{
				// The nested finally blocks make each step run even if an earlier one throws:
				// Destroy first, then the observer, and the manager handle last.
				try
				{
					Destroy();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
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
}

#pragma warning restore CS1591
