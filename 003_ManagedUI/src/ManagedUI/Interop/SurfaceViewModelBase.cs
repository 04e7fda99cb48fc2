/*
 * Wraps a native geometry model for data binding. It holds model and observer handles, forwards
 * property and error change events, and exposes the raw native pointer. Disposal nulls registered
 * commands, runs the property destroyers and resets the model handle, then disposes the observer
 * handle and the model handle. Each step still runs if an earlier one throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class SurfaceViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
	{
		/// <summary>
		/// Order matters: commands are nulled and disposed before the model handle is reset, and
		/// disposing the handles themselves follows in Dispose.
		/// </summary>
		private void ReleaseResources()
		{
			global::System.Action<global::System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer.Invoke(null);
				// Cleared so a second Dispose skips the setters.
				this.m_CommandDestroyer = null;
			}
			global::System.Collections.Generic.List<global::System.Delegate>.Enumerator propertyDestroyers = this.m_PropertyDestroyers.GetEnumerator();
			try
			{
				// The enumerator is disposed in finally, as foreach would do; a destroyer that
				// alters the list mid-loop makes MoveNext throw.
				while (propertyDestroyers.MoveNext())
				{
					propertyDestroyers.Current.DynamicInvoke(new object[]{
						null});
				}
			}
			finally
			{
				((global::System.IDisposable)propertyDestroyers).Dispose();
			}
			this.m_spNativeModel.reset();
			if (this.m_IsDisposed == false)
			{
				this.m_IsDisposed = true;
			}
		}

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized locks this instance, so concurrent subscriptions are serialized and
				// none is lost.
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
			// Copied to a local before the check so a concurrent remove cannot null it between the
			// check and the call.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
			if (handler != null)
			{
				handler.Invoke(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The sender is always this view model.
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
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

		public unsafe global::NativeGeometryModel* RawNativeModel
		{
			get
			{
				// Dereferences the handle's block to get the model pointer; KeepAlive keeps this
				// instance reachable until the read is done.
				var nativeModel = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nested finally blocks make both handles get disposed even if release or the observer
			// disposal throws; the false path releases nothing.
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
			// Runs the most derived Dispose(bool) override, then suppresses finalization of this
			// object.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly global::NativeGeometryModelHandle m_spNativeModel;
		private readonly global::NativeGeometryObserverHandle2 m_spModelObserverImpl;
		private bool m_IsDisposed;
		private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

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
