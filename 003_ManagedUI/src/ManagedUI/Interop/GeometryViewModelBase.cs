/*
 * Wraps a native editable geometry type for data binding. It owns a model handle and an observer
 * handle, turns observer callbacks into PropertyChanged, and exposes the raw native pointer to
 * derived view models. Derived command properties register setters here. Disposal calls those
 * setters with null, runs the property destroyers and resets the model handle, then disposes the
 * observer handle and the model handle in that order.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class GeometryViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
	{
		/// <summary>
		/// Runs only from Dispose(true): commands are cleared first, then property destroyers run,
		/// then the native model is reset; the handle objects themselves are disposed afterwards by
		/// the caller.
		/// </summary>
		private void ReleaseResources()
		{
			global::System.Action<global::System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// The chain holds one setter per non-null assignment, so a command set twice gets
				// two setters; the first nulls and disposes it, and the second finds null already
				// and changes nothing.
				commandDestroyer.Invoke(null);
				// Nulled so a repeated Dispose does not invoke the setters a second time.
				this.m_CommandDestroyer = null;
			}
			global::System.Collections.Generic.List<global::System.Delegate>.Enumerator propertyDestroyers = this.m_PropertyDestroyers.GetEnumerator();
			try
			{
				while (propertyDestroyers.MoveNext())
				{
					// Each destroyer is invoked late-bound with a single null argument, so its
					// parameter count must be one or DynamicInvoke throws; changing the list
					// inside this loop makes MoveNext throw.
					propertyDestroyers.Current.DynamicInvoke(new object[]{
						null});
				}
			}
			finally
			{
				((global::System.IDisposable)propertyDestroyers).Dispose();
			}
			// The handle is reset here, before Dispose disposes the handle object itself.
			this.m_spNativeModel.reset();
			if (this.m_IsDisposed == false)
			{
				this.m_IsDisposed = true;
			}
		}

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler; Combine with a null field simply yields the new handler.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Copying the field first means a handler removed on another thread after the null
			// check cannot leave a null to invoke.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
			if (handler != null)
			{
				handler.Invoke(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
			if (handler != null)
			{
				handler.Invoke(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Reads the current model pointer from the handle; KeepAlive keeps this object, and with
		/// it the handle, reachable until the read is done.
		/// </summary>
		public unsafe global::ISurfacePowerSurfaceManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				var nativeModel = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter)
		{
			// Combine appends, so when the chain is invoked the setters run in the order they were
			// registered.
			this.m_CommandDestroyer = (global::System.Action<global::System.Windows.Input.ICommand>)global::System.Delegate.Combine(this.m_CommandDestroyer, setter);
			global::System.GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The nested finally blocks dispose the observer and model handles even if an earlier
			// step throws; with disposing false nothing is released here.
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					try
					{
						((global::System.IDisposable)this.m_spModelObserverImpl).Dispose();
					}
					finally
					{
						((global::System.IDisposable)this.m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			// Dispose(bool) is virtual, so this enters the most derived override, which forwards
			// back down to this class.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly global::NativeTangencyModelHandle m_spNativeModel;
		private readonly global::NativeTangencyObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's geometry type value for the life of the view model, with an observer
		/// of its model that reports its changes here.
		/// </summary>
		protected unsafe GeometryViewModelBase(global::ISurfacePowerSurfaceManager.IEditableGeometryType* value)
		{
			m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
			m_spNativeModel = new global::NativeTangencyModelHandle(value);
			// ObserveModel receives the address of the native value's model and a callback
			// capturing this instance, so each callback raises PropertyChanged here with an empty
			// name; its result is wrapped by the observer handle.
			m_spModelObserverImpl = new global::NativeTangencyObserverHandle((OpaqueBlock077*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
		}

		public virtual System.Collections.IEnumerable GetErrors(string propertyName)
		{
			// No errors are recorded on this view model: HasErrors is always false.
			return System.Array.Empty<object>();
		}
	}
}
